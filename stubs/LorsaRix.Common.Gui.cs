// Stand-in for LorsaRix.Common.Gui, the maker's own GUI library, which cannot be had:
// the exception handler and the About dialog that CompressPST calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaRix.Common.Gui
{
    public static class GuiException
    {
        public static string ProgramName { get; set; }

        public static void HandleException(Exception ex)
        {
            MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public class frmAbout : Form
    {
        public frmAbout(string productName, string caption, string companyName, string webSite, string infoEmail, string supportEmail, string additionalInfo)
        {
            Text = "About " + productName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            string[] lines = { productName, caption, companyName, webSite, "Information: " + infoEmail, "Support: " + supportEmail, additionalInfo };
            int top = 12;
            foreach (string line in lines)
            {
                Label label = new Label();
                label.Text = line;
                label.SetBounds(12, top, 336, 20);
                Controls.Add(label);
                top += 24;
            }
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(268, top, 80, 26);
            btnOK.Click += delegate { Close(); };
            Controls.Add(btnOK);
            ClientSize = new Size(360, top + 38);
        }
    }
}
