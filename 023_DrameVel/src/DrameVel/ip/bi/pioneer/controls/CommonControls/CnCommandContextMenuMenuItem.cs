/*
 * Binds a Windows Forms context menu item to a command. Setting Command, after CommandProcessor,
 * points the internal command view at the processor's instance of that name, and a click runs the
 * stored command through the processor. Setting an image switches the item to owner drawing, where
 * the measure and draw overrides size the item and paint its icon and text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Context menu item bound to a command: a click executes the command with the command
    /// processor; for a value-list command the item's Tag holds the index of its value.
    /// </summary>
    public class CnCommandContextMenuMenuItem : MenuItem, ICoCommandView
    {
        /// <summary>
        /// Created with the item itself as its view, and disposed together with the item.
        /// </summary>
        private readonly CoCommandViewBase mCommandView;
        private CoCommandBase mCommand;
        private Image mImage;
        private bool mToggleState;

        public CnCommandContextMenuMenuItem()
        {
            mCommandView = new CoCommandViewBase(this, true);
        }

        public ICoCommandProcessor CommandProcessor { get; set; }

        public CoCommandBase Command
        {
            get { return mCommand; }
            // The view is bound to the processor's registered instance of the same name, so
            // CommandProcessor must be set before Command.
            set
            {
                mCommand = value;
                if (mCommand != null && CommandProcessor != null)
                {
                    mCommandView.Command = CommandProcessor.Commands()[mCommand.Name];
                }
            }
        }

        public CoeCommandChangedFlags CommandChangedFlags { get; set; } = CoeCommandChangedFlags.Enabled | CoeCommandChangedFlags.Visible | CoeCommandChangedFlags.ToggleState;

        public bool ToggleState
        {
            get { return mToggleState; }
            set
            {
                mToggleState = value;
                // Mirrors the toggle state into the menu's check mark.
                Checked = value;
            }
        }

        /// <summary>
        /// The icon drawn in front of the text; with an image the item is drawn by itself.
        /// </summary>
        public Image Image
        {
            get { return mImage; }
            set
            {
                mImage = value;
                OwnerDraw = mImage != null;
            }
        }

        public void Execute()
        {
            // Without a processor or a command a click does nothing, for example when Command was
            // set while CommandProcessor was still null.
            if (CommandProcessor == null || mCommand == null)
            {
                return;
            }
            // Only a boxed int Tag counts as a value index; with any other Tag even a value-list
            // command runs without parameters.
            if (mCommand is CoCommandValueListBase && Tag is int)
            {
                CommandProcessor.DoExecuteCommand(mCommand, new CoCommandValueListBaseParameters((int)Tag));
            }
            else
            {
                CommandProcessor.DoExecuteCommand(mCommand);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Click handlers run before the command executes.
            base.OnClick(e);
            Execute();
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            Size textSize = TextRenderer.MeasureText(Text ?? string.Empty, SystemInformation.MenuFont);
            // Width leaves 24 pixels beside the text and height is at least 20: text measuring
            // 60x13 gives an 84x20 item.
            e.ItemWidth = textSize.Width + 24;
            e.ItemHeight = Math.Max(textSize.Height + 4, 20);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            e.DrawBackground();
            if (mImage != null)
            {
                // The icon is drawn at 16x16, 2 pixels from the left and centred vertically: in a
                // 20-pixel row it sits 2 pixels below the top.
                e.Graphics.DrawImage(mImage, e.Bounds.Left + 2, e.Bounds.Top + (e.Bounds.Height - 16) / 2, 16, 16);
            }
            Color textColor = Enabled ? ((e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : SystemColors.MenuText) : SystemColors.GrayText;
            // The text starts 22 pixels in, past the icon's strip from 2 to 18 pixels.
            TextRenderer.DrawText(e.Graphics, Text, SystemInformation.MenuFont, new Rectangle(e.Bounds.Left + 22, e.Bounds.Top, e.Bounds.Width - 22, e.Bounds.Height), textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mCommandView.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
