/*
 * A plain data holder with two text fields and one integer count, and no logic.
 */
namespace CompressPST
{
    public class GridViewContent
    {
        public string sno;
        public string filename;
        public int totalcount;
    }
}
