// Stand-in for the DevComponents DotNetBar control library (not served by any package registry):
// only the button and colour table that TaxHelper's Login window uses.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor
    {
        BlueWithBackground
    }

    public class ButtonX : Button
    {
        private eButtonColor colorTable;

        public eButtonColor ColorTable
        {
            get { return colorTable; }
            set
            {
                colorTable = value;
                this.FlatStyle = FlatStyle.Flat;
                this.BackColor = Color.FromArgb(194, 217, 247);
                this.ForeColor = Color.FromArgb(21, 66, 139);
            }
        }
    }
}
