/*
 * Button whose right 18 pixels hold a drop-down arrow. A left click inside the drop-down area, or
 * the Down key, opens SplitMenuStrip below the button instead of the normal press, as long as the
 * arrow is enabled and a menu is set. Right padding keeps the text clear of the arrow, and
 * clearing mPaintSplit widens the drop-down area to the whole button.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Button with a drop-down arrow on its right side that opens <see cref="SplitMenuStrip"/>.
    /// </summary>
    public class CnSplitButton : CnButton
    {
        private const int SplitSectionWidth = 18;

        /// <summary>Whether the split line between the text and the arrow is drawn.</summary>
        protected bool mPaintSplit = true;
        /// <summary>The area whose click opens the menu.</summary>
        protected Rectangle mDropDownRectangle;

        private bool mArrowEnabled = true;

        [Category("P4O")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ArrowEnabled
        {
            get { return mArrowEnabled; }
            set
            {
                mArrowEnabled = value;
                Invalidate();
            }
        }

        [Category("P4O")]
        [Browsable(true)]
        public ContextMenuStrip SplitMenuStrip { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CoCommandProcessor ControlCommandProcessor { get; set; }

        public CnSplitButton()
        {
            // Reserves the arrow strip so text layout stops before it.
            Padding = new Padding(Padding.Left, Padding.Top, SplitSectionWidth, Padding.Bottom);
        }

        private Rectangle DropDownRectangle
        {
            // Example: a 100 by 24 button gives the strip (82, 0, 18, 24); without the split line
            // the whole button opens the menu.
            get { return mPaintSplit ? new Rectangle(ClientRectangle.Right - SplitSectionWidth, 0, SplitSectionWidth, ClientRectangle.Height) : ClientRectangle; }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            mDropDownRectangle = DropDownRectangle;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Recomputed on each press, so a change of mPaintSplit since the last resize is
            // already honored.
            mDropDownRectangle = DropDownRectangle;
            if (e.Button == MouseButtons.Left && mArrowEnabled && SplitMenuStrip != null && mDropDownRectangle.Contains(e.Location))
            {
                ShowSplitMenu();
                // The base press handling is skipped for a click that opens the menu.
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && mArrowEnabled && SplitMenuStrip != null)
            {
                ShowSplitMenu();
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        private void ShowSplitMenu()
        {
            SplitMenuStrip.Show(this, new Point(0, Height), ToolStripDropDownDirection.BelowRight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle arrowArea = new Rectangle(ClientRectangle.Right - SplitSectionWidth, 0, SplitSectionWidth, ClientRectangle.Height);
            int middleX = arrowArea.Left + arrowArea.Width / 2;
            int middleY = arrowArea.Top + arrowArea.Height / 2;
            // Small downward triangle centred in the strip; for the 100 by 24 button its corners
            // are (88, 11), (95, 11) and (91, 15).
            Point[] arrow = { new Point(middleX - 3, middleY - 1), new Point(middleX + 4, middleY - 1), new Point(middleX, middleY + 3) };
            // Greyed when the button or the arrow is disabled.
            e.Graphics.FillPolygon(Enabled && mArrowEnabled ? SystemBrushes.ControlText : SystemBrushes.ControlDark, arrow);
            if (mPaintSplit)
            {
                // A shadow line and a highlight line side by side form an etched divider, inset 4
                // pixels at top and bottom.
                e.Graphics.DrawLine(SystemPens.ButtonShadow, arrowArea.Left, arrowArea.Top + 4, arrowArea.Left, arrowArea.Bottom - 4);
                e.Graphics.DrawLine(SystemPens.ButtonHighlight, arrowArea.Left + 1, arrowArea.Top + 4, arrowArea.Left + 1, arrowArea.Bottom - 4);
            }
        }
    }
}
