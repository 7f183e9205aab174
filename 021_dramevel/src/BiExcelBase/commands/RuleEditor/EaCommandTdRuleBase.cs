/*
 * Base for commands that change the table-design rules of the query view behind the first selected
 * view. ExecuteCommand first resolves the query view and its table design manager and caches the
 * manager and its operation collection in fields for derived classes. It then calls the abstract
 * ExecuteCommandSpecific once for each selected view that holds a rule, stopping at the first
 * failure. Along the way it builds the undo text from the rule descriptions and records the names
 * of processed rules. Undo and Redo here only re-read the operation collection from the manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.modulemanager;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.tabledesign.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.views;
using dramevel.ip.bi.pioneer.excel.utils;

namespace BiExcelBase.commands.RuleEditor
{
    /// <summary>
    /// Command definition 'EaCommandTdRuleBase'.
    /// </summary>
    [Serializable]
    public abstract class EaCommandTdRuleBase : CoCommandBase
    {
        [NonSerialized]
        protected ITableDesignOperation _newOperation = null;
        /// <summary>
        /// Filled by InitializeQryAndTdm and null until then; Undo and Redo return false while it
        /// is null.
        /// </summary>
        [NonSerialized]
        protected ITableDesignManager _tableDesignManager = null;

        /// <summary>
        /// Operation collection of the manager, cached at initialization and re-read on Undo and
        /// Redo.
        /// </summary>
        [NonSerialized]
        protected ITdNamedOperationCollection _tdOperations = null;

        /// <summary>
        /// The specific main logic of derived classes is enclosed in this method.
        /// </summary>
        /// <returns>'true' if the command execution was successfull</returns>
        protected abstract bool ExecuteCommandSpecific(ITableDesignOperation operation);

        /// <summary>
        /// Holds operation names (getName), not ids, added after each successful
        /// ExecuteCommandSpecific. The shown code never clears it, so repeated executions of one
        /// instance keep adding to it.
        /// </summary>
        protected List<string> _processedRuleIDs = new List<string>();

        protected EaCommandTdRuleBase(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {

        }
        /// <summary>
        /// Marks the command as changing and undoable, and hides it from the context menu.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = false;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            VisibleInContextMenu = false;
            IsSyncComments = true;
            IsTransferringPlanValues = false;
        }

        /// <summary>
        /// Executes this command.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            if (CommandContext == null)
            {
                return false;
            }

            if (!InitializeQryAndTdm())
            {
                return false;
            }

            // Example: Text "Delete Rule" and rules described "A" and "B" give "Delete Rule:
            // A-B-".
            TextUndoRedo = Text + ": ";

            // call for each affected operation
            foreach (ICoSelectable coSelectable in CommandContext.Views)
            {
                CrTdOperation crTdOperation = EaTypes.Instance.TryGetCrTdOperation(coSelectable.ModelObject);
                if (crTdOperation != null)
                {
                    ITableDesignOperation operation = crTdOperation.TableDesignOperation;
                    TextUndoRedo = TextUndoRedo + operation.getDescription() + "-";

                    // The first failure ends the loop with false. Rules handled before it stay
                    // changed, and only their names are in _processedRuleIDs.
                    if (!ExecuteCommandSpecific(operation))
                    {
                        return false;
                    }
                    _processedRuleIDs.Add(operation.getName());

                }
            }

            // Also true when none of the selected views held a rule.
            return true;
        }

        /// <summary>
        /// Initialize the QueryView and TableDesignmanager.
        /// If a derived class overrides this method, then the base method must be called first.
        /// </summary>
        /// <returns></returns>
        protected virtual bool InitializeQryAndTdm()
        {
            // The manager of the first view's query view is used for every selected rule.
            CrQueryView crQueryView = GetQueryView();

            if (crQueryView == null)
            {
                return false;
            }

            // The module manager of the query view is cast to IModuleManager to reach the table
            // design manager.
            _tableDesignManager = ((IModuleManager)crQueryView.QueryView.getModuleManager()).getTableDesignManager();

            if (_tableDesignManager == null)
            {
                return false;
            }

            _tdOperations = _tableDesignManager.getOperations();

            return true;
        }
        /// <summary>
        /// Gets the query view of the first selected view.
        /// </summary>
        /// <returns>The QueryView</returns>
        protected CrQueryView GetQueryView()
        {
            // Reads the context through CommandProcessor, while ExecuteCommand checks the
            // command's own CommandContext.
            ICoSelectable icoSelectable = CommandProcessor.CommandContext.FirstView;
            if (icoSelectable != null && icoSelectable.ModelObject != null)
            {
                return EaTypes.Instance.TryGetCrQueryView(icoSelectable.ModelObject);
            }
            else
            {
                return null;
            }
        }
        protected ITableDesignOperation GetOperationById(string id)
        {
            // Linear search by getId over an array copy of the cached collection. It returns null
            // when no rule matches and needs InitializeQryAndTdm to have run first.
            return _tdOperations.toArray().Cast<ITableDesignOperation>().FirstOrDefault(tdOperation => tdOperation.getId().Equals(id));
        }
        /// <summary>
        /// Only refreshes the cached collection; it does not revert any change itself.
        /// </summary>
        public override bool Undo()
        {
            if (_tableDesignManager == null)
            {
                return false;
            }
            _tdOperations = _tableDesignManager.getOperations();
            return true;
        }
        /// <summary>
        /// Like Undo, only refreshes the cached collection from the manager.
        /// </summary>
        public override bool Redo()
        {
            if (_tableDesignManager == null)
            {
                return false;
            }
            _tdOperations = _tableDesignManager.getOperations();
            return true;
        }
    }
}
