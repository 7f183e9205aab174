/*
 * A panel that paints a border one pixel inside its client area, either as a system group-box
 * frame or as a plain rectangle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.exceptions
{
    public class CnRoundBorderControl : Panel
    {
        /// <summary>
        /// Used only when RoundBorder is false.
        /// </summary>
        public Color BorderColor { get; set; } = SystemColors.Control;

        public bool RoundBorder { get; set; } = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graph = e.Graphics;

            Rectangle rect = ClientRectangle;
            // Inset by one pixel on each side so the right and bottom edges are not clipped.
            rect.Inflate(-1, -1);

            if (RoundBorder)
            {
                // The renderer draws its own frame, so BorderColor is ignored in this branch.
                GroupBoxRenderer.DrawGroupBox(graph, rect, System.Windows.Forms.VisualStyles.GroupBoxState.Normal);
            }
            else
            {
                using (SolidBrush br = new SolidBrush(BorderColor))
                {
                    using (Pen pen = new Pen(br))
                    {
                        graph.DrawRectangle(pen, rect);
                    }
                }
            }
        }
    }
}
