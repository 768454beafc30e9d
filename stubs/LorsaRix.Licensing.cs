// Stand-in for LorsaRix.Licensing, the maker's own licensing library, which cannot be had.
// It stands in for a licence server and so always refuses: no user is licensed and no key is
// made or accepted. The trial stays in force: the first run of a product code is recorded in
// the user's application data, and CheckLicense() is true only while fewer than TrialDays days
// have passed since then.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace LorsaRix.Licensing
{
    public class LicensingLibrary
    {
        readonly string _productCode;
        internal readonly string ProductName;

        public LicensingLibrary(string productCode, string productName, string webSite, string userName, string licenseKey)
        {
            _productCode = productCode;
            ProductName = productName;
        }

        public int TrialDays { get; set; }

        public bool LicensedUser
        {
            get { return false; }
        }

        public string AdditionalInfo { get; private set; }

        public bool CheckLicense()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorsaRix");
            string firstRunFile = Path.Combine(folder, _productCode + ".trial");
            if (!File.Exists(firstRunFile))
            {
                Directory.CreateDirectory(folder);
                File.WriteAllText(firstRunFile, DateTime.UtcNow.Ticks.ToString(CultureInfo.InvariantCulture));
            }
            long ticks;
            double daysPassed = TrialDays;
            if (long.TryParse(File.ReadAllText(firstRunFile), NumberStyles.None, CultureInfo.InvariantCulture, out ticks) && ticks <= DateTime.UtcNow.Ticks)
            {
                daysPassed = (DateTime.UtcNow - new DateTime(ticks, DateTimeKind.Utc)).TotalDays;
            }
            bool inTrial = daysPassed < TrialDays;
            AdditionalInfo = inTrial
                ? "Trial version: " + Math.Ceiling(TrialDays - daysPassed) + " day(s) left."
                : "Trial version: the trial period of " + TrialDays + " days has expired.";
            return inTrial;
        }
    }

    public class frmNag : Form
    {
        public frmNag(LicensingLibrary lib, string url)
        {
            Text = lib.ProductName;
            ClientSize = new Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Label lblState = new Label();
            lblState.Name = "lblState";
            lblState.Text = "This copy of " + lib.ProductName + " is not registered." + Environment.NewLine + lib.AdditionalInfo;
            lblState.SetBounds(12, 12, 336, 50);
            Button btnBuy = new Button();
            btnBuy.Text = "&Buy Now";
            btnBuy.SetBounds(12, 70, 160, 28);
            btnBuy.Click += delegate { Process.Start(url); };
            Button btnContinue = new Button();
            btnContinue.Text = "&Continue";
            btnContinue.SetBounds(188, 70, 160, 28);
            btnContinue.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { lblState, btnBuy, btnContinue });
        }
    }

    public class frmRegistration : Form
    {
        public frmRegistration(LicensingLibrary lib)
        {
            Text = "Register " + lib.ProductName;
            ClientSize = new Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            TextBox txtKey = new TextBox();
            txtKey.Name = "txtKey";
            txtKey.SetBounds(12, 12, 250, 24);
            Label lblMessage = new Label();
            lblMessage.Name = "lblMessage";
            lblMessage.SetBounds(12, 44, 336, 56);
            Button btnRegister = new Button();
            btnRegister.Text = "&Register";
            btnRegister.SetBounds(268, 10, 80, 26);
            btnRegister.Click += delegate
            {
                lblMessage.Text = txtKey.Text.Trim() == string.Empty
                    ? "Please enter your registration key."
                    : "The key was refused: no licence server can be reached.";
            };
            Controls.AddRange(new Control[] { txtKey, btnRegister, lblMessage });
        }
    }
}
