/*
 * Picks one of three dialogs from the command line: an About box, a product registration form or a
 * usage help window. Main acts only on exactly one argument, matched against the command table,
 * and any other input shows the help text. The About path loads a stored disclaimer answer into
 * the form's checkbox before showing it and saves the checkbox back after the form closes. Both
 * the About and registration paths build their helpers from the same key string.
 */
using System;
using System.Windows.Forms;
using CalveNex.Tools.Forms;
using CalveNex.Tools.Helper;

namespace CalveNex.Tools.Financial
{
    static class Program
    {
        /// <summary>
        /// Passed unchanged to both the Disclaimer and Registration constructors, so both work from
        /// the same key.
        /// </summary>
        private static string mDSHomeRegKey = @"CalveNex\Calcium Hex4w Object Model";

        private const string mHexDll = "Hex4w.dll";

        /// <summary>
        /// Main matches by index: 0 opens About and 1 opens RegisterProduct, so reordering this
        /// array swaps the two commands.
        /// </summary>
        private static string[] mCommands = new string[] { "About", "RegisterProduct" };
        private static string mHelp = "Hex4wRegistration.exe [About|RegisterProduct]" +
            "\n\nAbout - Shows the About information" +
            "\n\nRegisterProduct - Allows you to Register the Product";

        [STAThread]
        static void Main(string[] args)
        {
            // Zero arguments or two or more, such as "About extra", skip matching and show help.
            if (args.Length == 1)
            {
                // Equals is a case-sensitive ordinal match, so "about" falls through to the help
                // window.
                if (args[0].Equals(mCommands[0]))
                {
                    // These must run before any window is created in the process, so they come
                    // before the form is constructed.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    string lDonation = "Cost: Please visit our website for more details.\n\n" +
            "Bespoke Solutions: If you require a specific solution or modification to an existing\n" +
                        "product then please contact us at: contact@vendor.example";

                    using (frmAbout frm = new frmAbout())
                    {
                        frm.lblDonataion.Text = lDonation;
                        frm.StartPosition = FormStartPosition.CenterScreen;

                        Disclaimer lDisclaimer = new Disclaimer(mDSHomeRegKey);

                        if (lDisclaimer != null)
                        {
                            // Presets the checkbox from the stored answer so the user sees their
                            // earlier choice.
                            frm.cbxAccept.Checked = lDisclaimer.GetDisclaimer();

                            Application.Run(frm);

                            // Runs only after Application.Run returns when the form closes, so it
                            // saves the user's final checkbox state.
                            lDisclaimer.SetDisclaimer(frm.cbxAccept.Checked);
                        }
                    }
                }
                else if (args[0].Equals(mCommands[1]))
                {
                    string _Why = "Regular software updates and email support";

                    string _Donation = "You can register the product at our website by using the following button:";
                    string _Button = "Register";

                    Registration lRegistration = new Registration(mDSHomeRegKey);
                    lRegistration.ProductName = Hex4w.ProductName;

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    using (frmRegisterProduct frm = new frmRegisterProduct(lRegistration,
                        null, Registration.LicenseType.TEMP))
                    {
                        frm.lblWhy.Text = _Why;
                        frm.lblDonataion.Text = _Donation;
                        frm.btnDonate.Text = _Button;

                        frm.StartPosition = FormStartPosition.CenterScreen;
                        // Blocks until the form closes; the using block then disposes it.
                        Application.Run(frm);
                    }
                }
                else
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    using (frmHelp frm = new frmHelp(null, mHelp))
                    {
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        Application.Run(frm);
                    }
                }
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                using (frmHelp frm = new frmHelp(null, mHelp))
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    Application.Run(frm);
                }
            }
        }
    }
}
