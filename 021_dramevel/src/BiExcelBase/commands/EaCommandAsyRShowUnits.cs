using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using System;
using dramevel.ip.bi.pioneer.common.models;

namespace BiExcelBase.commands
{
    /// <summary>
    /// The data provider is not serialized, so a deserialized command has no provider until one is
    /// set again and it returns false.
    /// </summary>
    [Serializable]
    public class EaCommandAsyRShowUnits : CoCommandBase
    {
        [NonSerialized]
        private ICrDataProvider _dataProvider;

        private bool _undoRedo;

        public ICrDataProvider DataProvider
        {
            get
            {
                return _dataProvider;
            }
            set
            {
                _dataProvider = value;
            }
        }

        /// <summary>
        /// Initializes this instance with standard command values
        /// </summary>
        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.Asyr.ShowUnits", "Show Units");
            Init("dramevel.ip.bi.pioneer.excel.command.asyrShowUnits", -1, text);
        }

        /// <summary>
        /// Initializes this instance with several values (w/o assigning himself as model)
        /// </summary>
        /// <param name="name">Name of the command</param>
        /// <param name="iconId">Id of the icon to be used</param>
        /// <param name="text">Text to be used for casual command display</param>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);

            IsContextDependent = true;
            Visible = true;
            // This is false when no provider is set, so the command stays disabled until
            // DataProvider is assigned and the visible state is updated.
            Enabled = _dataProvider != null ? _dataProvider.IsFormulaDriven : false;
            IsUndoable = true;
            IsChanging = true;
        }

        /// <summary>
        /// Initializes a new instance of the EaCommandAsyRShowUnits class with the specified command processor
        /// </summary>
        /// <param name="commandProcessor">The command processor to be used</param>
        public EaCommandAsyRShowUnits(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        { }

        /// <summary>
        /// Initializes a new instance of the EaCommandAsyRShowUnits class with the specified command
        /// </summary>
        /// <param name="command">Command to initialize this instance</param>
        public EaCommandAsyRShowUnits(CoCommandBase command)
            : base(command)
        { }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <returns>True, if execution was successful. Otherwise, false.</returns>
        protected override bool ExecuteCommand()
        {
            // Only formula-driven providers can be toggled; any other provider makes the command
            // fail without a message.
            if (_dataProvider == null || !_dataProvider.IsFormulaDriven)
            {
                return false;
            }
            // The value is a toggle, so Undo and Redo run the same flip again; two runs give back
            // the original state.
            _dataProvider.ShowUnitsInAsyFormulaMode = !_dataProvider.ShowUnitsInAsyFormulaMode;

            var modelWbApplication = (EaModelWbApplication)_dataProvider.ModelApplication;
            // Setting the redisplay flag and marking this provider's key for refresh makes the
            // changed unit display show up in the cells.
            modelWbApplication.FormulaManager.RetrieveDataManager.RedisplayNecessary = true;
            modelWbApplication.FormulaManager.RetrieveDataManager.FlagForRefresh(_dataProvider.Key.ToString());

            // The undo text is built only on the first run, so undo and redo keep the label from
            // the original action.
            if (!_undoRedo)
            {
                TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.Asyr.ShowUnits", "Show Units in Cells for Data source {0} ", _dataProvider.GetDescription()) +
                                ": " + _dataProvider.ShowUnitsInAsyFormulaMode.ToString();
            }

            SetUpdateNecessaryForStructurePane();
            return true;
        }

        private void SetUpdateNecessaryForStructurePane()
        {
            var taskpane = EaSession.Instance.TaskpaneManager.GetActiveTaskpane();
            if (taskpane != null && taskpane.Visible)
            {
                taskpane.SetUpdateNecessaryForStructurePane();
            }
        }

        /// <summary>
        /// Update method to determine control and command visibility state
        /// </summary>
        /// <param name="iCommandContext">Context of the visibility update call</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Enabled = _dataProvider != null ? _dataProvider.IsFormulaDriven : false;
        }

        /// <summary>
        /// Undoes this command.
        /// </summary>
        /// <returns>True, if undo was successful; otherwise, false.</returns>
        public override bool Undo()
        {
            // The flag is set only for the duration of the call, so the undo text is left as it
            // is. It is not reset if ExecuteCommand throws.
            _undoRedo = true;
            bool toReturn = ExecuteCommand();
            _undoRedo = false;
            return toReturn;
        }

        /// <summary>
        /// Redoes this command.
        /// </summary>
        /// <returns>True, if redo was successful; otherwise, false.</returns>
        public override bool Redo()
        {
            _undoRedo = true;
            bool toReturn = ExecuteCommand();
            _undoRedo = false;
            return toReturn;
        }
    }
}
