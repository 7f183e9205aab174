/*
 * Adds a command that lets the user pick a data source for defining formulas and then opens the
 * task pane. UpdateVisibleState enables it only when the first view's model is an EaEmpty on an
 * unprotected worksheet. SelectQuery asks the session's selector for a data source and stops on
 * null. EndExecute resolves the model application, looks up its data provider under _dpKey, and
 * then requests the pane.
 */
using System;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// command to insert a formula data source into the spreadsheet
    /// </summary>
    [Serializable]
    public class EaCommandInsertFormulaDataSource : CrCommandInsertQuery
    {
        /// <summary>
        /// inits command
        /// </summary>
        protected override void Init()
        {
            string name = "btn.xl.rbn.dc.formula.lbl";
            string insertFormulaDataSourceBtnLabel = "Select Data Source For Defining Formulas...";
            // The literal is the fallback text used when no localized entry exists for the key.
            string buttonLabel = CoLanguageOptions.GetLocalizedText(name, insertFormulaDataSourceBtnLabel);

            Init("dramevel.ip.bi.pioneer.core.command.insertFormulaDataSource", -1, buttonLabel);
        }

        /// <summary>
        /// ctor command processor
        /// </summary>
        /// <param name="commandProcessor">commandProcessor</param>
        public EaCommandInsertFormulaDataSource(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="command">command</param>
        public EaCommandInsertFormulaDataSource(CoCommandBase command) : base(command)
        {
        }

        /// <summary>
        /// determines visibility of command
        /// </summary>
        /// <param name="commandContext">command context</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // Starts disabled, so any other model object, or a protected sheet, leaves the command
            // unavailable. Only Enabled is set here, not visibility.
            bool enabled = false;

            var eaEmpty = commandContext.FirstView.ModelObject as EaEmpty;
            if (eaEmpty != null && !eaEmpty.WorksheetProtected())
            {
                enabled = true;
            }

            Enabled = enabled;
        }

        /// <summary>
        /// selects a query
        /// </summary>
        /// <returns>false, if no query was selected</returns>
        protected override bool SelectQuery()
        {
            // The selector's result is stored before the null check, so a null also clears any
            // earlier DataSourceInfo.
            DataSourceInfo = CrSession.Instance.DataSourceSelector.GetDataSourceInfo(true, false);
            return DataSourceInfo != null;
        }

        /// <summary>
        /// <see cref="CrCommandInsertQuery.EndExecute"/>
        /// </summary>
        protected override bool EndExecute()
        {
            // On redo, the session's active application is used instead of the model object in the
            // first view of the command context.
            var iModelApplication = (ModelApplicationBase)(this._isRedo
                ? CrSession.Instance.ActiveApplication
                : CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject));

            iModelApplication.DataProviderManager.GetDataProvider(_dpKey);

            // Shows the pane with this id before reporting success.
            CrCofGlobals.CofApplication.TaskPaneManager.RequestShowPane(true, "dramevel.ip.bi.pioneer");

            return true;
        }
    }
}
