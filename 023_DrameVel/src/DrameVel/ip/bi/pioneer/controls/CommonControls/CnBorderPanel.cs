/*
 * Panel that frames its client area with a solid line whose width is set per side. Each property
 * change repaints at once, and the border is drawn over whatever the base panel painted.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Panel that draws a border of its own width on each side; a width of 0 leaves that side
    /// without border.
    /// </summary>
    public class CnBorderPanel : CnPanel
    {
        /// <summary>
        /// Frame color by default; one color serves all four sides.
        /// </summary>
        private Color mBorderColor = SystemColors.WindowFrame;
        private int mBorderLeft;
        private int mBorderTop;
        private int mBorderRight;
        private int mBorderBottom;

        public CnBorderPanel()
        {
            // Repaints the whole panel on every resize; without it only the newly exposed strip
            // would be redrawn, and the old right and bottom lines would stay inside the panel.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        [Category("P4O")]
        public Color BorderColor
        {
            get { return mBorderColor; }
            set { mBorderColor = value; Invalidate(); }
        }

        [Category("P4O")]
        [DefaultValue(0)]
        public int BorderLeft
        {
            get { return mBorderLeft; }
            set { mBorderLeft = value; Invalidate(); }
        }

        [Category("P4O")]
        [DefaultValue(0)]
        public int BorderTop
        {
            get { return mBorderTop; }
            set { mBorderTop = value; Invalidate(); }
        }

        [Category("P4O")]
        [DefaultValue(0)]
        public int BorderRight
        {
            get { return mBorderRight; }
            set { mBorderRight = value; Invalidate(); }
        }

        [Category("P4O")]
        [DefaultValue(0)]
        public int BorderBottom
        {
            get { return mBorderBottom; }
            set { mBorderBottom = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Example: BorderLeft 2 and the others 0 on a 100 by 50 panel draw a 2-pixel line down
            // the left edge only; a side of width 0 draws nothing.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                mBorderColor, mBorderLeft, ButtonBorderStyle.Solid,
                mBorderColor, mBorderTop, ButtonBorderStyle.Solid,
                mBorderColor, mBorderRight, ButtonBorderStyle.Solid,
                mBorderColor, mBorderBottom, ButtonBorderStyle.Solid);
        }
    }
}
