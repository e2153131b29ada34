/*
 * xUnit tests that start the program through its entry point with given arguments and check the
 * window it shows. Run hooks Application.Idle so a callback can inspect and change the first open
 * form, then closes that form and rethrows any failure from the callback once the entry point
 * returns. The registry tests delete the product key first, so each one starts empty.
 */
using System;
using System.Windows.Forms;
using CalveNex.Tools.Financial;
using CalveNex.Tools.Forms;
using CalveNex.Tools.Helper;
using Microsoft.Win32;
using Xunit;

// One class, as WinForms and the registry are shared.
public class ProgramTests
{
    /// <summary>
    /// Disclaimer and Registration put Software in front of this, so the deletes below clear the
    /// same key these classes read.
    /// </summary>
    private const string mRegKey = @"CalveNex\Calcium Hex4w Object Model";

    /// <summary>
    /// Runs Main, hands its window to aOnShown and closes it.
    /// </summary>
    private static void Run(Action<Form> aOnShown, params string[] aArgs)
    {
        Exception lError = null;
        EventHandler lIdle = null;
        lIdle = delegate
        {
            // The handler removes itself first, so it runs once even though Idle fires again and
            // again.
            Application.Idle -= lIdle;
            try
            {
                aOnShown(Application.OpenForms[0]);
            }
            catch (Exception lException)
            {
                lError = lException;
            }
            // The form is closed even after a failed assertion, so the entry point can return and
            // the test does not hang.
            Application.OpenForms[0].Close();
        };
        Application.Idle += lIdle;
        typeof(frmHelp).Assembly.EntryPoint.Invoke(null, new object[] { aArgs });
        if (lError != null)
        {
            throw lError;
        }
    }

    [Theory]
    [InlineData]
    [InlineData("About", "RegisterProduct")]
    [InlineData("Unknown")]
    [InlineData("about")]
    public void OtherArgumentsShowHelp(params string[] aArgs)
    {
        Run(aForm =>
        {
            Assert.IsType<frmHelp>(aForm);
            Assert.StartsWith("Hex4wRegistration.exe [About|RegisterProduct]\n\n", aForm.Controls[0].Text);
        }, aArgs);
    }

    [Fact]
    public void AboutKeepsTheDisclaimerAcceptance()
    {
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + mRegKey, false);
        // The first pass expects the box unticked on a fresh key and ticks it. The second expects
        // it ticked and clears it, so the final read is false.
        foreach (bool lAccepted in new[] { false, true })
        {
            Run(aForm =>
            {
                frmAbout lAbout = (frmAbout)aForm;
                Assert.StartsWith("Cost: ", lAbout.lblDonataion.Text);
                Assert.Equal(lAccepted, lAbout.cbxAccept.Checked);
                lAbout.cbxAccept.Checked = !lAccepted;
            }, "About");
        }
        Assert.False(new Disclaimer(mRegKey).GetDisclaimer());
    }

    [Fact]
    public void RegisterProductRecordsTheLicence()
    {
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + mRegKey, false);
        Run(aForm =>
        {
            frmRegisterProduct lRegister = (frmRegisterProduct)aForm;
            Assert.Equal("Regular software updates and email support", lRegister.lblWhy.Text);
            Assert.StartsWith("You can register", lRegister.lblDonataion.Text);
            Assert.Equal("Register", lRegister.btnDonate.Text);
            // PerformClick runs the button's handler, which stores TEMP under the product name
            // that the last assertion reads back.
            lRegister.btnDonate.PerformClick();
        }, "RegisterProduct");
        Assert.Equal("TEMP", new Registration(mRegKey) { ProductName = Hex4w.ProductName }.GetLicense());
    }
}
