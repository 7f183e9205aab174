/*
 * Keeps a command view in step with a command. Assigning a command subscribes to its change event
 * and then runs the handler once with CoCommandChangedEventArgs.Empty. Each later change copies
 * only the properties that the event names and that the view accepts. The context-menu flag
 * chooses which visibility value the view shows, and Dispose detaches the handler.
 */
using System;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.common.views
{
    public class CoCommandViewBase : IDisposable
    {
        CoCommandBase mCommand;
        ICoCommandView mCommandView;
        bool mInContextMenu;

        public CoCommandViewBase(ICoCommandView iCommandView) : this(iCommandView, false)
        {
        }

        public CoCommandViewBase(ICoCommandView iCommandView, bool iInContextMenu)
        {
            mCommandView = iCommandView;
            mInContextMenu = iInContextMenu;
        }

        public CoCommandBase Command
        {
            get { return mCommand; }
            set
            {
                // Unsubscribing before every assignment keeps a reassignment of the
                // same command from adding a second handler, since the new one is added below
                // either way.
                if (mCommand != null)
                {
                    mCommand.CommandChanged -= new CoCommandBase.CommandChangedEventHandler(CommandChangedHandler);
                }
                mCommand = value;
                if (mCommand != null)
                {
                    mCommand.CommandChanged += new CoCommandBase.CommandChangedEventHandler(CommandChangedHandler);
                    // Runs the handler at once, so the view can reflect the newly assigned command
                    // without waiting for a change event; which properties are copied here depends
                    // on the flags carried by CoCommandChangedEventArgs.Empty.
                    CommandChangedHandler(mCommand, CoCommandChangedEventArgs.Empty);
                }
            }
        }

        public bool InContextMenu
        {
            get { return mInContextMenu; }
            set { mInContextMenu = value; }
        }

        public void Dispose()
        {
            if (mCommand != null)
            {
                // Detaching stops later command changes from reaching the view; the field itself
                // stays set.
                mCommand.CommandChanged -= new CoCommandBase.CommandChangedEventHandler(CommandChangedHandler);
            }
        }

        /// <summary>
        /// Each block copies a property only when ChangedProperty names it and the view's own
        /// CommandChangedFlags accept it. For example, if ChangedProperty is Text|Enabled and the
        /// view flags are Text only, just the text is copied.
        /// </summary>
        void CommandChangedHandler(CoCommandBase iSender, CoCommandChangedEventArgs iE)
        {
            if ((iE.ChangedProperty & CoeCommandChangedFlags.Visible) != 0 && (mCommandView.CommandChangedFlags & CoeCommandChangedFlags.Visible) != 0)
            {
                // Views shown in a context menu take VisibleInContextMenu instead of Visible.
                if (mInContextMenu)
                {
                    mCommandView.Visible = mCommand.VisibleInContextMenu;
                }
                else
                {
                    mCommandView.Visible = mCommand.Visible;
                }
            }

            if ((iE.ChangedProperty & CoeCommandChangedFlags.Enabled) != 0 && (mCommandView.CommandChangedFlags & CoeCommandChangedFlags.Enabled) != 0)
            {
                mCommandView.Enabled = mCommand.Enabled;
            }

            if ((iE.ChangedProperty & CoeCommandChangedFlags.Text) != 0 && (mCommandView.CommandChangedFlags & CoeCommandChangedFlags.Text) != 0)
            {
                mCommandView.Text = mCommand.Text;
            }

            if ((iE.ChangedProperty & CoeCommandChangedFlags.Image) != 0 && (mCommandView.CommandChangedFlags & CoeCommandChangedFlags.Image) != 0)
            {
                // A value of -1 means no icon. The 16x16 image from IconId wins; the 32x32 image
                // from IconIdLarge is used only when IconId is -1; with both at -1 the view's
                // image is cleared.
                if (mCommand.IconId != -1)
                {
                    mCommandView.Image = CoSharedImageList.GetImage(mCommand.IconId, CoSharedImageList.ImageSizesEnum.Image16x16);
                }
                else if (mCommand.IconIdLarge != -1)
                {
                    mCommandView.Image = CoSharedImageList.GetImage(mCommand.IconIdLarge, CoSharedImageList.ImageSizesEnum.Image32x32);
                }
                else
                {
                    mCommandView.Image = null;
                }
            }

            if ((iE.ChangedProperty & CoeCommandChangedFlags.ToggleState) != 0 && (mCommandView.CommandChangedFlags & CoeCommandChangedFlags.ToggleState) != 0)
            {
                mCommandView.ToggleState = mCommand.ToggleState;
            }

            // The value list is rebuilt only for views that implement ICoCommandValueListView; any
            // other view ignores the Values flag even if it sets it.
            if ((iE.ChangedProperty & CoeCommandChangedFlags.Values) != 0 && mCommandView is ICoCommandValueListView && (mCommandView.CommandChangedFlags & CoeCommandChangedFlags.Values) != 0)
            {
                ((ICoCommandValueListView)mCommandView).CreateValueList();
            }
        }
    }
}
