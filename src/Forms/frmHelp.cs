/*
 * A help window that shows the given text in a single label. It uses the given icon only when one
 * is passed, and otherwise keeps the form's default icon.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalveNex.Tools.Forms
{
    public class frmHelp : Form
    {
        public frmHelp(Icon aIcon, string aHelp)
        {
            Text = "Help";
            if (aIcon != null)
            {
                Icon = aIcon;
            }
            ClientSize = new Size(380, 140);
            Label lHelp = new Label();
            lHelp.Text = aHelp;
            lHelp.SetBounds(12, 12, 356, 116);
            Controls.Add(lHelp);
        }
    }
}
