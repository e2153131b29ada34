/*
 * A registration window for one product that shows the licence stored through the given
 * Registration. Its button stores the given licence type, refreshes that line and opens the
 * product's registration page in a browser. The public labels and button get their text from the
 * caller, while the licence label stays private to this form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CalveNex.Tools.Helper;

namespace CalveNex.Tools.Forms
{
    public class frmRegisterProduct : Form
    {
        public Label lblWhy = new Label();
        public Label lblDonataion = new Label();
        public Button btnDonate = new Button();
        private Label mLicense = new Label();

        public frmRegisterProduct(Registration aRegistration, Icon aIcon, Registration.LicenseType aLicenseType)
        {
            Text = "Register " + aRegistration.ProductName;
            if (aIcon != null)
            {
                Icon = aIcon;
            }
            ClientSize = new Size(520, 150);
            lblWhy.SetBounds(12, 12, 496, 23);
            lblDonataion.SetBounds(12, 40, 496, 23);
            btnDonate.SetBounds(12, 70, 100, 28);
            mLicense.SetBounds(12, 112, 496, 23);
            // GetLicense returns null when neither key nor value exists yet, and this shows as
            // "none".
            mLicense.Text = "Licence: " + (aRegistration.GetLicense() ?? "none");
            btnDonate.Click += delegate
            {
                // The licence is written before the label is read again, so the label shows the
                // value just stored.
                aRegistration.SetLicense(aLicenseType);
                mLicense.Text = "Licence: " + aRegistration.GetLicense();
                string lUrl = "https://www.vendor.example/register?product=" +
                    Uri.EscapeDataString(aRegistration.ProductName);
                try
                {
                    // Process.Start with a bare address relies on the shell to open it. When that
                    // throws Win32Exception, xdg-open is started with the same address instead.
                    Process.Start(lUrl);
                }
                catch (Win32Exception)
                {
                    // Mono on Linux does not open an address itself.
                    Process.Start("xdg-open", lUrl);
                }
            };
            Controls.AddRange(new Control[] { lblWhy, lblDonataion, btnDonate, mLicense });
        }
    }
}
