/*
 * Borderless, white, double-buffered form that accepts drops, stays out of the taskbar and is
 * placed by its caller rather than by Windows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.DragDropPane
{
    public class CnDragDropItemPane : Form
    {
        public CnDragDropItemPane()
            : base()
        {
            Opacity = 1;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            this.AllowDrop = true;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // The tool-window extended style also keeps the form out of the Alt+Tab switcher.
                createParams.ExStyle |= 0x00000080; // WS_EX_TOOLWINDOW
                return createParams;
            }
        }
    }
}
