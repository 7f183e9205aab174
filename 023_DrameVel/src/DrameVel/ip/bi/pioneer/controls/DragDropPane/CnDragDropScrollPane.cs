using System.Windows.Forms;
using System.Drawing;

namespace dramevel.ip.bi.pioneer.controls.DragDropPane
{
    /// <summary>
    /// Borderless popup window that accepts drag and drop
    /// </summary>
    public class CnDragDropScrollPane : Form
    {
        /// <summary>
        /// Constructs a new instance of <see cref="CnDragDropScrollPane"/>
        /// </summary>
        public CnDragDropScrollPane()
        {
            // Opacity, no border and no taskbar entry make this a bare popup; Manual start
            // position means the caller must set Location before showing it.
            Opacity = 1.0;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            this.AllowDrop = true;
            ShowInTaskbar = false;
            BackColor = Color.White;
        }
    }
}
