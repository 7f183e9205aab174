/*
 * Lists each exception of the current query view as a value of this command, and toggles the
 * active state of the chosen exception. UpdateVisibleState rebuilds that list from the query view,
 * tagging each value with its exception. ExecuteCommand then reads the value at Index and flips
 * that exception's active flag. Before the flip it captures a query view state snapshot, and Undo
 * and Redo hand off to that snapshot. The exception text and the action label recorded during
 * execution fill the placeholders of UndoRedoDisplayText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// This command sets the state of an exception to either active or non -active.
    /// </summary>
    [Serializable]
    public class CnCommandExceptionActivate : CoCommandValueListBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Set only by ExecuteCommand, for the undo/redo caption; excluded from serialization along
        /// with the other two fields below.
        /// </summary>
        [NonSerialized]
        private string mTextUndoRedoException = "";

        [NonSerialized]
        private string mTextUndoRedoAction = "";

        /// <summary>
        /// Stays null until ExecuteCommand finds a query view; while it is null, Undo and Redo
        /// return false.
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange = null;

        /// <summary>
        /// initialization
        /// </summary>
        protected override void Init()
        {
            string lName = CoLanguageOptions.GetLocalizedText("cmd.ExceptionActivate", "Active");
            Init("dramevel.ip.bi.pioneer.core.command.ExceptionActivate", -1, lName);
        }

        /// <summary>
        /// initialization with given arguments
        /// </summary>
        /// <param name="iName"></param>
        /// <param name="iIconId"></param>
        /// <param name="iText"></param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public CnCommandExceptionActivate(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="iCommand"></param>
        public CnCommandExceptionActivate(CoCommandBase iCommand) : base(iCommand)
        {
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // {0} receives the exception text and {1} the localized action label, both filled
                // by ExecuteCommand; before any execution both are empty.
                return CoLanguageOptions.GetLocalizedText("cmd.ExceptionActivateUndo", "Set Conditional Formatting '{0}' to {1}", mTextUndoRedoException, mTextUndoRedoAction);
            }
        }

        protected override bool ExecuteCommand()
        {
            CoCommandValue lCommandValue = null;
            IQvException lQvException = null;
            CrQueryView lCrQueryView = null;
            // If the context, its first view or the view's model object is missing, nothing is
            // captured or changed, yet the method still returns true.
            if (CommandContext != null && CommandContext.FirstView != null && CommandContext.FirstView.ModelObject != null)
            {
                lCrQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
                if (lCrQueryView != null)
                {
                    // The snapshot is taken before the toggle so that Undo restores the pre-toggle
                    // state; it is captured even when the selected value turns out not to carry an
                    // exception.
                    mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lCrQueryView.RefKey);
                    mUndoQueryViewStateChange.CaptureState();
                    // Index must point into the list built by CreateValueList; Values is a List,
                    // so an index outside its range throws.
                    lCommandValue = Values[Index];
                    if (lCommandValue != null && lCommandValue.Tag is IQvException)
                    {
                        lQvException = (IQvException)lCommandValue.Tag;
                        // Flips the flag: an active exception becomes inactive and the caption
                        // reads "Inactive", otherwise it becomes active and the caption reads
                        // "Active".
                        if (lQvException.isActive() == true)
                        {
                            lQvException.setActive(false);
                            mTextUndoRedoAction = CoLanguageOptions.GetLocalizedText("cmd.ExceptionInActive", "Inactive");
                        }
                        else
                        {
                            lQvException.setActive(true);
                            mTextUndoRedoAction = CoLanguageOptions.GetLocalizedText("cmd.ExceptionActive", "Active");
                        }

                        // The exception's text is read after the toggle, for the {0} placeholder
                        // of the undo caption.
                        mTextUndoRedoException = lQvException.getText();
                    }
                }
            }
            // Always reports success, including when no exception was found to toggle.
            return true;
        }

        public override bool Undo()
        {
            bool lResult = false;

            // Without a captured snapshot there is no state to restore, so false is returned.
            if (mUndoQueryViewStateChange != null)
            {
                lResult = mUndoQueryViewStateChange.Undo();
            }

            return lResult;
        }

        public override bool Redo()
        {
            bool lResult = false;

            if (mUndoQueryViewStateChange != null)
            {
                lResult = mUndoQueryViewStateChange.Redo();
            }

            return lResult;
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }

        /// <summary>
        /// The value list is rebuilt on every state update, so it follows exceptions added or
        /// removed in the query view since the last refresh.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnabled = false;
            IconId = -1;
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                CrQueryView lQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
                if (lQueryView != null)
                {
                    CreateValueList(lQueryView.QueryView);
                    // The command is enabled only when the query view has at least one exception;
                    // a missing view or an empty list leaves it disabled.
                    if (Values.Count > 0)
                    {
                        lEnabled = true;
                    }
                }
            }
            Enabled = lEnabled;
            // The command stays visible in the context menu even while it is disabled.
            VisibleInContextMenu = true;
        }

        protected void CreateValueList(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iQueryView)
        {
            if (iQueryView != null)
            {
                //remember existing toggle state of all values, will decide on event
                List<bool?> lToggleStates = GetToggleStates(Values);
                // The list is rebuilt from scratch, so value positions follow the query view's
                // current exception order; Index refers to those positions.
                Values.Clear();
                dramevel.ip.bi.@base.application.@base.IModifiableList lExceptions = null;
                java.util.Iterator lIterator = null;
                IQvException lQvException = null;
                lExceptions = iQueryView.getExceptions();

                if (lExceptions != null)
                {
                    lIterator = lExceptions.iterator();
                    if (lIterator != null)
                    {
                        while (lIterator.hasNext())
                        {
                            lQvException = (IQvException)lIterator.next();
                            // The exception is stored as the value's Tag; ExecuteCommand reads it
                            // back from there.
                            CoCommandValue lValue = new CoCommandValue(Text, lQvException);

                            // Only active exceptions get icon 100 and a true ToggleState; inactive
                            // ones keep what the CoCommandValue constructor gives them.
                            if (lQvException.isActive() == true)
                            {
                                lValue.IconID = 100;
                                lValue.ToggleState = true;
                            }

                            Values.Add(lValue);
                        }
                    }
                }

                //fire event if something changed
                if (!lToggleStates.SequenceEqual(GetToggleStates(Values)))
                {
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Text));
                }
            }
        }

        /// <summary>
        /// Copies the nullable toggle states in list order, so snapshots taken before and after a
        /// rebuild can be compared element by element.
        /// </summary>
        List<bool?> GetToggleStates(List<CoCommandValue> iValues)
        {
            List<bool?> lResult = new List<bool?>();
            foreach (CoCommandValue lCommandValue in iValues)
            {
                lResult.Add(lCommandValue.ToggleState);
            }
            return lResult;
        }
    }
}
