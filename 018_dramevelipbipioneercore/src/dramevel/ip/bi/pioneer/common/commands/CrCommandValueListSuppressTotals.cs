/*
 * Lets the user set how totals are shown for the selected characteristics: show, hide, or hide for
 * single members, mapped to Visibility.VISIBLE, HIDDEN and CONDITIONAL. InitValueList builds these
 * three fixed entries, tagged with their Visibility. UpdateVisibleState collects the distinct
 * aggregating characteristics from the selection, ticks the entry matching their shared visibility
 * and enables the command only for such a selection. ExecuteCommand snapshots the first view's
 * query view state, applies the chosen visibility to each collected characteristic and names them
 * in the undo text. Undo and Redo replay that snapshot.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.pioneer.common.commands
{
    [Serializable]
    public class CrCommandValueListSuppressTotals : CoCommandValueListBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Excluded from serialization; ExecuteCommand sets it, and Undo, Redo and the
        /// UndoQueryViewStateChange property read it.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        #region Overrides

        protected override void Init()
        {
            var lText = CoLanguageOptions.GetLocalizedText("cmd.CrSuppressTotals", "Totals", new object[] { "" });
            this.Init("dramevel.ip.bi.pioneer.core.command.suppressTotals",
                -1, lText);
        }
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            Visible = true;
            Enabled = true;
            this.IsUndoable = true;
            this.IsChanging = true;

            this.IsContextDependent = true;

            this.IsSyncComments = true;

            this.IsTransferringPlanValues = true;
            ForceUpdateCommandState = true;

            // Unlike the level command, the entries are fixed and built once here;
            // UpdateVisibleState only ticks and enables them.
            this.InitValueList();
        }

        public CrCommandValueListSuppressTotals(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CrCommandValueListSuppressTotals(CoCommandBase iCommand)
            : base(iCommand)
        {
        }
        #endregion

        protected override bool ExecuteCommand()
        {
            bool lExecuted = false;
            string lName = "";

            // At least one view is required; otherwise nothing is captured and false is returned.
            if (CommandContext != null && CommandContext.Views != null && CommandContext.Views.Count > 0)
            {
                // Only the first view's model is used for the undo snapshot, which is captured
                // before any visibility changes; if CreateFromModelObject returns null, nothing is
                // captured.
                mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromModelObject(CommandContext.Views[0].ModelObject);
                if (mUndoQueryViewStateChange != null)
                    mUndoQueryViewStateChange.CaptureState();

                // The chosen entry's tag is one of the three Visibility values set in
                // InitValueList.
                var lVisibility = Values[Index].Tag as Visibility;

                // Reads the characteristics again from the current context; a null result, such as
                // a mixed selection, applies nothing but still returns true.
                var lCharacteristics = GetCharacteristics(CommandContext);
                if (lCharacteristics != null)
                {
                    foreach (var iChar in lCharacteristics)
                    {
                        iChar.setResultVisibility(lVisibility);
                        lName += $"{iChar.getText()}, ";
                    }
                }

                // Names are joined with a trailing ", ", which TrimEnd strips: A and B give "A, B,
                // " and then "A, B". Commas or spaces that end the last name itself are stripped
                // too.
                lName = lName.TrimEnd(',', ' ');
                if (lVisibility == Visibility.VISIBLE)
                {
                    // The English text, formatted with the names, is the default for the localized
                    // lookup, which also gets the names as its argument.
                    string iData = String.Format("Show Totals for {0}", lName);
                    TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.SuppressTotalsNeverUndo", iData, lName);
                }
                else if (lVisibility == Visibility.HIDDEN)
                {
                    string iData = String.Format("Hide Totals for {0}", lName);
                    TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.SuppressTotalsAlwaysUndo", iData, lName);
                }
                else if (lVisibility == Visibility.CONDITIONAL)
                {
                    string iData = String.Format("Hide Totals for Single Members of {0}", lName);
                    TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.SuppressTotalsCond1Undo", iData, lName);
                }

                // Returns true whenever a view exists, even if no characteristic was changed.
                lExecuted = true;
            }

            return lExecuted;
        }

        public override bool Undo()
        {
            return mUndoQueryViewStateChange.Undo();
        }

        public override bool Redo()
        {
            return mUndoQueryViewStateChange.Redo();
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Everything starts hidden and disabled. Visible is not set back to true in this
            // method, so only the context-menu entry and Enabled follow the selection.
            Enabled = false;
            Visible = false;
            VisibleInContextMenu = false;

            bool lShowCommand = false;

            // While changing commands are disabled, the command stays hidden, though the
            // values-changed event below is still raised.
            if (!CommandProcessor.CommandManager.DisableChangingCommands)
            {
                List<IQvCharacteristic> lCharacteristics = this.GetCharacteristics(iCommandContext);
                // An empty list, or null from a mixed selection, disables every entry instead of
                // ticking one.
                if (lCharacteristics != null && lCharacteristics.Count > 0)
                {
                    lShowCommand = true;
                    // The shared visibility, or null when the characteristics differ, decides
                    // which entry is ticked.
                    Visibility lVisibility = this.GetVisibility(lCharacteristics);
                    UpdateValueList(lVisibility);
                }
                else
                {
                    foreach (var lValue in Values)
                    {
                        lValue.Enabled = false;
                    }
                }

                // New-line cells hide the command after the value list was already updated.
                if (CrUtils.IsNewLineCell(iCommandContext))
                {
                    lShowCommand = false;
                }
                VisibleInContextMenu = lShowCommand;
                Enabled = lShowCommand;
            }

            OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
        }

        #region ValueList
        /// <summary>
        /// Entry order is fixed: show, hide, hide for single members, each tagged with the matching
        /// Visibility value.
        /// </summary>
        protected virtual void InitValueList()
        {
            this.Values.Clear();
            CoCommandValue lValue = null;

            lValue = new CoCommandValue(
                CoLanguageOptions.GetLocalizedText("cmd.SuppressTotalsNever", "Show Totals", new object[0]),
                Visibility.VISIBLE, true);
            Values.Add(lValue);

            lValue = new CoCommandValue(
                CoLanguageOptions.GetLocalizedText("cmd.SuppressTotalsAlways", "Hide Totals", new object[0]),
                Visibility.HIDDEN, true);
            Values.Add(lValue);

            lValue = new CoCommandValue(
                CoLanguageOptions.GetLocalizedText("cmd.SuppressTotalsCond1", "Hide Totals for Single Members", new object[0]),
                Visibility.CONDITIONAL, true);
            Values.Add(lValue);
        }

        protected virtual void UpdateValueList(Visibility iVisibility)
        {
            // Every entry is enabled; the one whose tag equals iVisibility gets icon 100 and
            // toggle state on, the others icon -1 and off. With null, from mixed visibilities,
            // none is ticked.
            foreach (CoCommandValue lValue in Values)
            {
                lValue.Enabled = true;
                if (lValue.Tag == iVisibility)
                {
                    lValue.IconID = 100;
                    lValue.ToggleState = true;
                }
                else
                {
                    lValue.IconID = -1;
                    lValue.ToggleState = false;
                }
            }
        }
        #endregion

        #region helper methods

        /// <summary>
        /// Walks every view and keeps each aggregating characteristic once, so selecting A, A and B
        /// gives [A, B]. Because IsMixedSelectionAllowed returns false, a view whose model is not a
        /// characteristic, or whose characteristic does not support aggregation, makes the whole
        /// result null. No views at all gives an empty list.
        /// </summary>
        private List<IQvCharacteristic> GetCharacteristics(CoCommandContext iCommandContext)
        {
            List<IQvCharacteristic> lCharacteristics = new List<IQvCharacteristic>();
            if (iCommandContext != null && iCommandContext.Views != null)
            {
                for (int i = 0; i < iCommandContext.Views.Count; i++)
                {
                    ICoSelectable vSelectable = iCommandContext.Views[i];
                    CrQvCharacteristic lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(vSelectable.ModelObject);
                    if (lCharacteristic != null)
                    {
                        if (lCharacteristic.Characteristic.supportsAggregation())
                        {
                            if (lCharacteristics.Contains(lCharacteristic.Characteristic))
                            {
                                continue;
                            }
                            lCharacteristics.Add(lCharacteristic.Characteristic);
                            // IsMultiEdit returns true, so collection continues past the first
                            // characteristic.
                            if (!IsMultiEdit())
                                break;
                        }
                        else
                        {
                            if (!IsMixedSelectionAllowed())
                            {
                                lCharacteristics = null;
                                break;
                            }

                            continue;
                        }
                    }
                    else
                    {
                        if (!IsMixedSelectionAllowed())
                        {
                            lCharacteristics = null;
                            break;
                        }
                    }
                }
            }
            return lCharacteristics;
        }

        /// <summary>
        /// Returns the first characteristic's visibility if all share it, else null: HIDDEN and
        /// HIDDEN give HIDDEN, HIDDEN and VISIBLE give null. Null or empty input also gives null.
        /// </summary>
        private Visibility GetVisibility(List<IQvCharacteristic> iCharacteristics)
        {
            Visibility lVisibility = null;
            if (iCharacteristics != null)
            {
                if (iCharacteristics.Count > 0)
                {
                    lVisibility = iCharacteristics[0].getResultVisibility();
                }
                if (iCharacteristics.Count > 1)
                {
                    for (int i = 1; i < iCharacteristics.Count; i++)
                    {
                        if (!iCharacteristics[i].getResultVisibility().Equals(lVisibility))
                        {
                            lVisibility = null;
                            break;
                        }
                    }
                }
            }
            return lVisibility;
        }

        private bool IsMixedSelectionAllowed()
        {
            return false;
        }

        private bool IsMultiEdit()
        {
            return true;
        }
        #endregion

        #region Command Event Handlers

        /// <summary>
        /// When Enabled changes, the command's state is copied onto each entry. If any entry
        /// changed, a Values event is raised first; it does not re-enter this branch. The original
        /// event then goes to the base.
        /// </summary>
        protected override void OnCommandChanged(CoCommandChangedEventArgs iE)
        {
            if (iE.ChangedProperty == CoeCommandChangedFlags.Enabled)
            {
                bool lEnabledValue = false;
                foreach (var lValue in Values)
                {
                    if (lValue.Enabled != this.Enabled)
                    {
                        lValue.Enabled = this.Enabled;
                        lEnabledValue = true;
                    }
                }

                if (lEnabledValue)
                {
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
                }
            }
            base.OnCommandChanged(iE);
        }

        #endregion
    }
}
