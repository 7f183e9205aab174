/*
 * Abstract base for a dockable taskpane that holds child controls keyed by TaskpaneItems in
 * mBaseControlsDictionary. It passes processing-finished, context-changed and reset notifications
 * on to every registered child. Subclasses supply the hosted UserControl, visibility, width,
 * height and dock position, and the base saves and restores these through TaskPaneConfiguration.
 * Init calls RestoreSizeAndPosition, which starts from GetSizeAndPositionDefaults while
 * mInitialized is false and from the current values otherwise, then lets stored settings override
 * them. Children must be registered with Add before the notification methods or
 * UpdateControlsVisibility can reach them.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.Configuration;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.main;
using System.Collections.Generic;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.Taskpane
{
    public abstract class CnAbstractTaskpaneBase
    {
        /// <summary>
        /// The numeric values are persisted: SaveSizeAndPosition stores the int cast and
        /// RestoreSizeAndPosition casts it back, so reordering members changes the meaning of saved
        /// settings.
        /// </summary>
        protected enum DockPositions : int
        {
            Undocked,
            Right,
            Left,
            Top,
            Bottom,
        }

        public delegate void VisibilityChangedEventHandler(CnAbstractTaskpaneBase iControl);
        public abstract UserControl Control { get; }

        protected string mSettingsSpaceName = "Taskpane";
        private CoCommandProcessor mTaskpaneCommandProcessor;
        private CoCommandProcessor mMainCommandProcessor;
        public event VisibilityChangedEventHandler VisibilityChanged;

        public abstract bool Visible { get; set; }

        /// <summary>
        /// Raises VisibilityChanged with this taskpane as the argument and does nothing when no
        /// handler is subscribed; it is protected, so only subclasses can raise it.
        /// </summary>
        protected void FireVisibilityChangedEvent()
        {
            if (VisibilityChanged != null)
            {
                VisibilityChanged(this);
            }
        }

        /// <summary>
        /// Control command processor
        /// </summary>
        public CoCommandProcessor TaskpaneCommandProcessor
        {
            get { return mTaskpaneCommandProcessor; }

            set { mTaskpaneCommandProcessor = value; }
        }

        /// <summary>
        /// Main command processor
        /// </summary>
        public CoCommandProcessor MainCommandProcessor
        {
            get { return mMainCommandProcessor; }

            set { mMainCommandProcessor = value; }
        }

        /// <summary>
        /// Forwards the notification to each registered child in the dictionary's enumeration
        /// order; the base keeps no state of its own here.
        /// </summary>
        public virtual void ProcessingFinished(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
            foreach (CnBaseControl cnBaseControl in mBaseControlsDictionary.Values)
            {
                cnBaseControl.ProcessingFinished(iSender, iEventArgs);
            }
        }

        /// <summary>
        /// Children are updated first, and then, if the hosted control implements
        /// ITaskpaneWithTabs, tab visibility is refreshed so the tabs reflect the children's new
        /// state. Timing is started and logged only when verbose logging is on, and both calls use
        /// the same timer key, so they must stay paired.
        /// </summary>
        public virtual void ContextChanged(object iSender, CoContextChangedEventArgs iEventArgs)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                CoTicker.StartTime("Eataskpane.ContextChanged");

            BiControls.Taskpane.ITaskpaneWithTabs taskpaneWithTabs = this.Control as BiControls.Taskpane.ITaskpaneWithTabs;
            foreach (CnBaseControl cnBaseControl in mBaseControlsDictionary.Values)
            {
                cnBaseControl.ContextChanged(iSender, iEventArgs);
            }
            if (taskpaneWithTabs != null)
                taskpaneWithTabs.UpdateTabVisibilityAsync();

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                CoLogger.Write(CoTicker.EndTime("Eataskpane.ContextChanged") + ": Eataskpane.ContextChanged()",
                                CoLogger.Severity.Verbose);
        }

        public virtual void SetUpdateNecessaryForStructurePane()
        {
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when a control is already registered for the
        /// same pane, so each TaskpaneItems value holds at most one control.
        /// </summary>
        public virtual void Add(CnBaseControl iBaseControl, TaskpaneItems iPane)
        {
            mBaseControlsDictionary.Add(iPane, iBaseControl);
        }

        /// <summary>
        /// Returns null when no control is registered for the pane, instead of throwing.
        /// </summary>
        public virtual CnBaseControl GetTaskpaneItem(TaskpaneItems iPane)
        {
            CnBaseControl cnBaseControl = null;
            mBaseControlsDictionary.TryGetValue(iPane, out cnBaseControl);

            return cnBaseControl;
        }

        public virtual void Init()
        {
            RestoreSizeAndPosition();
        }

        /// <summary>
        /// Returns early once the underlying taskpane is disposed, so children are not reset
        /// against a host that no longer exists.
        /// </summary>
        public void Reset()
        {
            if (IsDisposed)
            {
                return;
            }
            foreach (CnBaseControl baseControl in mBaseControlsDictionary.Values)
                baseControl.Reset();
        }

        #region Size and Position

        /// <summary>
        /// Saves the size and position of the taskpane in the according settings
        /// </summary>
        public void SaveSizeAndPosition()
        {
            // Any failure is logged at error level and swallowed, so a failed save never reaches
            // the caller.
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                TaskPaneConfiguration config = new TaskPaneConfiguration();

                // The dock position is always written, but width and height are written only when
                // nonzero, so a zero size leaves the previously stored value in place.
                config.TaskPaneDockPosition.Value = (int)this.DockPosition;

                if (this.Width != 0)
                {
                    config.TaskPaneWidth.Value = this.Width;
                }

                if (this.Height != 0)
                {
                    config.TaskPaneHeight.Value = this.Height;
                }
            }
            catch (System.Exception exept)
            {
                CoLogger.Write("An exception occurred while trying to save the size and position of the taskPane",
                    exept, CoLogger.Severity.Error, null, false);
            }

        }

        /// <summary>
        /// Restore size and position of taskpane as defined in settings.
        /// </summary>
        public void RestoreSizeAndPosition()
        {
            // Width and height start from the defaults on first use, or from the current state
            // afterwards, and settings replace each one only when it is not marked UseDefault. For
            // example, with a default width of 600 and a stored width of 420 with UseDefault
            // false, the width becomes 420, while a height marked UseDefault stays at 500.
            DockPositions lDockPosition;
            int lWidth;
            int lHeight;

            if (mInitialized == false)
            {
                GetSizeAndPositionDefaults(out lDockPosition, out lWidth, out lHeight);
            }
            else
            {
                lDockPosition = this.DockPosition;
                lWidth = this.Width;
                lHeight = this.Height;
            }

            TaskPaneConfiguration config = new TaskPaneConfiguration();

            // The dock position is taken from settings regardless of any UseDefault flag, unlike
            // width and height.
            int restoredDockPosition = config.TaskPaneDockPosition.Value;
            this.DockPosition = (DockPositions)restoredDockPosition;

            if (config.TaskPaneWidth.UseDefault == false)
            {
                lWidth = config.TaskPaneWidth.Value;
            }

            if (config.TaskPaneHeight.UseDefault == false)
            {
                lHeight = config.TaskPaneHeight.Value;
            }

            Width = lWidth;
            Height = lHeight;

        }

        /// <summary>
        /// The default layout docks on the right with a height of 500 and a width taken as a
        /// fraction of the Office application window width. For an application width of 1000, the
        /// width is 500 when properties are shown; otherwise it is 1000 * 1.32 * 0.26 = 343.2,
        /// truncated to 343.
        /// </summary>
        protected virtual void GetSizeAndPositionDefaults(out DockPositions lDockPosition, out int lWidth, out int lHeight)
        {
            lDockPosition = DockPositions.Right;

            if (new NavPaneConfiguration().ShowProperties.Value == true)
            {
                lWidth = (int)(CrSession.Instance.OfficeApplication.Width * 0.5);
            }
            else
            {
                lWidth = (int)(CrSession.Instance.OfficeApplication.Width * 1.32 * 0.26);
            }

            lHeight = 500;
        }

        protected abstract int Width { get; set; }
        protected abstract int Height { get; set; }
        protected abstract DockPositions DockPosition { get; set; }

        #endregion

        public virtual void UpdateTabVisibility(List<string> hideList)
        {
        }

        /// <summary>
        /// Hides every other registered control, then shows and focuses the selected one. The
        /// selected item must be registered: otherwise the lookup returns null and setting Visible
        /// on it throws NullReferenceException.
        /// </summary>
        protected virtual void UpdateControlsVisibility(TaskpaneItems iSelectedItem)
        {
            CnBaseControl selectedItemControl = GetTaskpaneItem(iSelectedItem);

            foreach (CnBaseControl item in mBaseControlsDictionary.Values)
            {
                if (selectedItemControl != item)
                {
                    item.Visible = false;
                }
            }
            selectedItemControl.Visible = true;
            selectedItemControl.Focus();
        }

        public abstract bool IsTaskpaneAssigned { get; }
        public abstract bool IsDisposed { get; }

        /// <summary>
        /// The taskpane is an EA window. If a custom action is fired from an EA taskpane
        /// the excel grid does not receive any mouse/keyboard events. Therefore all events
        /// have to be blocked in EA until the custom action has been processed.
        /// </summary>
        public abstract void DeregisterNativeExcelTaskPaneEvents();
        public abstract void RegisterNativeExcelTaskPaneEvents();
        public abstract void SetTaskPaneFocus();

        public enum TaskpaneItems
        {
            EmptyPane,
            PivotingPane,
            InformationPane,
            StructurePane,
            DesignRulesPane,
            SacVersionsPane,
            CommentsPane
        }

        /// <summary>
        /// Initialized to false and never changed in this class; while it is false,
        /// RestoreSizeAndPosition starts from GetSizeAndPositionDefaults instead of the current
        /// values.
        /// </summary>
        protected bool mInitialized = false;

        protected bool mVisible;

        /// <summary>
        /// Holds one child control per TaskpaneItems value, and the iteration order of Values sets
        /// the order in which children receive notifications.
        /// </summary>
        protected Dictionary<TaskpaneItems, CnBaseControl> mBaseControlsDictionary = new Dictionary<TaskpaneItems, CnBaseControl>();



    }
}
