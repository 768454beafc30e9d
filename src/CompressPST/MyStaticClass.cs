namespace CompressPST
{
    public static class MyStaticClass
    {
        // what to do with attachments, chosen in the Confirm dialog:
        // "1" delete all, "2" save to the output folder and remove, "3" save all and remove
        public static string TypeOfDelete = string.Empty;
    }
}
