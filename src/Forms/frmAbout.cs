/*
 * A fixed-size about window whose title joins the application's product name and version. The
 * label and checkbox are public, so callers can set the label's text and read or set the tick.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalveNex.Tools.Forms
{
    public class frmAbout : Form
    {
        public Label lblDonataion = new Label();
        public CheckBox cbxAccept = new CheckBox();

        public frmAbout()
        {
            Text = "About " + Application.ProductName + " " + Application.ProductVersion;
            ClientSize = new Size(600, 140);
            lblDonataion.SetBounds(12, 12, 576, 70);
            cbxAccept.SetBounds(12, 90, 576, 40);
            cbxAccept.Text = "I accept that this software is provided as is, without warranty of any kind.";
            Controls.Add(lblDonataion);
            Controls.Add(cbxAccept);
        }
    }
}
