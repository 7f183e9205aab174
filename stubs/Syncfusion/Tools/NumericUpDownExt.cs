// Stand-in of the outside control library: its numeric up-down box, on the Windows Forms one.
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>A numeric up-down box with the library's theme settings.</summary>
    public class NumericUpDownExt : NumericUpDown
    {
        public Color MetroColor { get; set; }

        public bool ThemesEnabled { get; set; }

        public Size BeforeTouchSize { get; set; }
    }
}
