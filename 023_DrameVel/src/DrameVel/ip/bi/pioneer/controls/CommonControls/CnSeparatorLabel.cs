using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Label whose text is followed by a horizontal separator line up to the right edge.
    /// </summary>
    public class CnSeparatorLabel : CnLabel
    {
        private int mGap = 3;

        /// <summary>Space in pixels between the end of the text and the line.</summary>
        [Category("P4O")]
        [Browsable(true)]
        [DefaultValue(3)]
        public int Gap
        {
            get { return mGap; }
            set
            {
                mGap = value;
                Invalidate();
            }
        }

        public CnSeparatorLabel()
        {
            AutoSize = false;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Size textSize = TextRenderer.MeasureText(e.Graphics, Text, Font);
            int x = string.IsNullOrEmpty(Text) ? Padding.Left : Padding.Left + textSize.Width + mGap;
            int y = (ClientSize.Height - 1) / 2;
            if (x < ClientSize.Width)
            {
                e.Graphics.DrawLine(SystemPens.ControlDark, x, y, ClientSize.Width - Padding.Right, y);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, x, y + 1, ClientSize.Width - Padding.Right, y + 1);
            }
        }
    }
}
