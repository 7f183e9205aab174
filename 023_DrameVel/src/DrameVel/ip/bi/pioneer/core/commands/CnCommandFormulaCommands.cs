/*
 * Offers a context-menu list of the formula members in the current query view's key-figure
 * structure, paired with a fixed list of formula commands (edit and delete). UpdateVisibleState
 * rebuilds both lists whenever the context holds a ready query view, and the chosen indices arrive
 * through SetParameters. ExecuteCommand checks both indices against the lists, clones the chosen
 * command for the current context and runs it through the command processor with the chosen value
 * index. The clone is kept in mCommand so that Undo and Redo delegate to it.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// IsChanging is set to false because this command only dispatches; the clone it runs carries
    /// the actual change and its own undo state.
    /// </summary>
    [Serializable]
    public class CnCommandFormulaCommands : CoCommandValueListCommandListBase
    {
        /// <summary>
        /// Clone of the last dispatched command. It stays null until ExecuteCommand gets past all
        /// its guards, and until then Undo and Redo return false.
        /// </summary>
        private CoCommandBase mCommand;

        #region override

        #region init

        protected override void Init()
        {
            var aText = CoLanguageOptions.GetLocalizedText("cmd.FormulaCommands", "Formula");
            Init("dramevel.ip.bi.pioneer.core.command.FormulaCommands", -1, aText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            Visible = true;
            IsUndoable = true;
            IsChanging = false;
            IsContextDependent = true;
        }

        #endregion

        #region constructor

        public CnCommandFormulaCommands(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CnCommandFormulaCommands(CoCommandBase iCommand) : base(iCommand)
        {
        }

        #endregion

        #region ExecuteCommand

        /// <summary>
        /// Every guard returns false without running anything in these cases: no ready query view,
        /// an index at or past the end of its list (IndexValue 3 with 3 values fails), a null
        /// entry, a value whose Tag is not a formula, or a command whose Tag is not a
        /// CoCommandBase.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            if (GetQueryView() == null)
            {
                return false;
            }
            if (Values.Count <= IndexValue)
            {
                return false;
            }
            if (Commands.Count <= IndexCommand)
            {
                return false;
            }
            var aValue = Values[IndexValue];
            if (aValue == null)
            {
                return false;
            }
            if (!(aValue.Tag is bics.dataaccess.consumer.queryview.formula.IQvFormula))
            {
                return false;
            }
            var aCommand = Commands[IndexCommand];
            if (aCommand == null)
            {
                return false;
            }
            if (!(aCommand.Tag is CoCommandBase aCommandBase))
            {
                return false;
            }
            // The clone is bound to the current CommandContext, so the child command sees the same
            // view selection as this one.
            mCommand = aCommandBase.Clone(CommandContext);

            // Only IndexValue is passed on, so the child learns which formula was picked.
            // IndexCommand only decided which command runs.
            var aCommandParameters = new CoCommandValueListBaseParameters(IndexValue);
            // Forcing is switched on just for this call and cleared afterwards, so the stored
            // clone used later by Undo and Redo does not keep the flag.
            mCommand.IsForcingExecution = true;
            CommandProcessor.DoExecuteCommand(mCommand, aCommandParameters);
            mCommand.IsForcingExecution = false;

            return true;
        }

        public override bool Undo()
        {
            if (mCommand == null)
            {
                return false;
            }
            return mCommand.Undo();
        }

        public override bool Redo()
        {
            if (mCommand == null)
            {
                return false;
            }
            return mCommand.Redo();
        }

        #endregion

        #region UpdateVisibleState

        /// <summary>
        /// Starts disabled and hidden from the context menu, so each early return leaves it that
        /// way. The lists are rebuilt and the command enabled only when there is a ready query
        /// view.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Enabled = false;
            VisibleInContextMenu = false;
            if (iCommandContext == null)
            {
                return;
            }
            CrQueryView aQueryView = GetQueryView(iCommandContext);
            if (aQueryView == null)
            {
                return;
            }

            CreateCommandList();
            CreateValueList(aQueryView.QueryView);

            Enabled = true;
            VisibleInContextMenu = true;
        }

        private CrQueryView GetQueryView()
        {
            return GetQueryView(CommandContext);
        }

        /// <summary>
        /// Returns null unless the context's first view maps to a CrQueryView whose data provider
        /// exists and reports the query view ready. ExecuteCommand and UpdateVisibleState both rely
        /// on this gate.
        /// </summary>
        private CrQueryView GetQueryView(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null)
            {
                return null;
            }
            if (iCommandContext.FirstView == null)
            {
                return null;
            }
            CrQueryView aQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
            if (aQueryView == null)
            {
                return null;
            }
            if (aQueryView.DataProvider == null)
            {
                return null;
            }
            if (!aQueryView.DataProvider.IsQueryViewReady())
            {
                return null;
            }
            return aQueryView;
        }

        #endregion

        #region CreateValueList / CreateCommandList

        /// <summary>
        /// When the view, its key-figure structure or its formula list is missing, this returns
        /// before touching Values, so the previous list stays as it was.
        /// </summary>
        protected void CreateValueList(bics.dataaccess.consumer.queryview.IQueryView iQueryView)
        {
            if (iQueryView == null)
            {
                return;
            }
            var aStructure = GetMeasureStructure(iQueryView);
            if (aStructure == null)
            {
                return;
            }
            var aFormulaList = GetFormulas(aStructure);
            if (aFormulaList == null)
            {
                return;
            }
            //Load values
            int aCount = Values.Count;

            // The list is rebuilt from scratch. Each entry shows the formula text and carries the
            // formula itself as its Tag, which ExecuteCommand checks.
            Values.Clear();

            foreach (var aFormula in aFormulaList)
            {
                CoCommandValue aValue = new CoCommandValue(aFormula.getText(), aFormula);
                Values.Add(aValue);
            }

            // The change event fires only when the count differs from before: 2 formulas replaced
            // by 3 raises it, while 2 formulas replaced by 2 others does not.
            if (Values.Count == aCount)
            {
                return;
            }
            OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
        }

        /// <summary>
        /// The order fixes the meaning of IndexCommand: 0 is formula edit and 1 is formula delete,
        /// both looked up by name from the processor. ExecuteCommand expects each entry's Tag to be
        /// a CoCommandBase and returns false otherwise.
        /// </summary>
        protected override void CreateCommandList()
        {
            Commands.Clear();
            CoCommandBase aCommand = null;
            CoCommandValue aValue = null;

            aCommand = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.FormulaEdit");
            aValue = new CoCommandValue(aCommand.Name, aCommand.Text, aCommand, true);
            Commands.Add(aValue);

            aCommand = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.FormulaDelete");
            aValue = new CoCommandValue(aCommand.Name, aCommand.Text, aCommand, true);
            Commands.Add(aValue);
        }

        /// <summary>
        /// Parameters of any other type are ignored, and the previous indices remain.
        /// </summary>
        public override void SetParameters(CoCommandParameters iParameters)
        {
            CoCommandValueListCommandListBaseParameters aParameters = iParameters as CoCommandValueListCommandListBaseParameters;
            if (aParameters == null)
            {
                return;
            }
            IndexValue = aParameters.IndexValue;
            IndexCommand = aParameters.IndexCommand;
        }

        #endregion

        #region helper functions

        /// <summary>
        /// Keeps only members that are IQvFormula, in iterator order: members [A, F1, B, F2] give
        /// [F1, F2]. A structure with no formulas gives an empty list rather than null.
        /// </summary>
        private List<bics.dataaccess.consumer.queryview.formula.IQvFormula> GetFormulas(bics.dataaccess.consumer.queryview.IQvStructure iMeasureStructure)
        {
            if (iMeasureStructure == null)
            {
                return null;
            }
            var aMembers = iMeasureStructure.getMembers();
            if (aMembers == null)
            {
                return null;
            }
            var aIterator = aMembers.iterator();
            if (aIterator == null)
            {
                return null;
            }

            //prepare formula structure list
            var aFormuleList = new List<bics.dataaccess.consumer.queryview.formula.IQvFormula>();
            while (aIterator.hasNext())
            {
                if (aIterator.next() is bics.dataaccess.consumer.queryview.formula.IQvFormula aFormula)
                {
                    aFormuleList.Add(aFormula);
                }
            }
            return aFormuleList;
        }
        /// <summary>
        /// Returns the first structure whose containsKeyfigures() is true, or null when none does.
        /// Later matches are never examined.
        /// </summary>
        private bics.dataaccess.consumer.queryview.IQvStructure GetMeasureStructure(bics.dataaccess.consumer.queryview.IQueryView iQueryView)
        {
            if (iQueryView == null)
            {
                return null;
            }
            var aStructures = iQueryView.getStructures();
            if (aStructures == null)
            {
                return null;
            }
            var aIterator = aStructures.iterator();
            if (aIterator == null)
            {
                return null;
            }
            while (aIterator.hasNext())
            {
                var aStructure = aIterator.next() as bics.dataaccess.consumer.queryview.IQvStructure;
                if (aStructure.containsKeyfigures())
                {
                    return aStructure;
                }
            }
            return null;
        }
        #endregion

        #endregion
    }
}
