/*
 * A dialog that stores the pressed button's choice code in the shared MyStaticClass.TypeOfDelete
 * field and then closes. Closing the form any other way leaves that field at its earlier value.
 */
using System;
using System.Windows.Forms;

namespace CompressPST
{
    public partial class Confirm : Form
    {
        public Confirm()
        {
            InitializeComponent();
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            MyStaticClass.TypeOfDelete = "1";
            this.Close();
        }

        private void btnSaveAttachments_Click(object sender, EventArgs e)
        {
            MyStaticClass.TypeOfDelete = "2";
            this.Close();
        }

        private void btnSaveAll_Click(object sender, EventArgs e)
        {
            MyStaticClass.TypeOfDelete = "3";
            this.Close();
        }
    }
}
