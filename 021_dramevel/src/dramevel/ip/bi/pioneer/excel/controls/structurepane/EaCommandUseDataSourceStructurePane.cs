using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    /// <summary>
    /// Use Data Source command.
    /// </summary>
    [System.Serializable]
    public class EaCommandUseDataSourceStructurePane : CrCommandInsertQuery
    {
        /// <summary>
        ///  Initializes this command. 
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.useDataSource", -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.dc.usesrc.lbl", "Use Data Source..."));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EaCommandUseDataSourceStructurePane"/> class. 
        /// </summary>
        /// <param name="commandProcessor">The command processor.</param>
        public EaCommandUseDataSourceStructurePane(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EaCommandUseDataSourceStructurePane" /> class. 
        /// </summary>
        /// <param name="command">The command to base this instance on.</param>
        public EaCommandUseDataSourceStructurePane(CoCommandBase command)
            : base(command)
        {
        }

        /// <summary>
        /// Updates the visible state of this command.
        /// </summary>
        /// <param name="commandContext">The <see cref="CoCommandContext"/>.</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            bool lCommandEnabled = false;

            if (ProtectionCheck.Instance.IsActionAllowed())
            {
                // Offered only when the single selected view is the model application itself, not
                // a provider or item, and when protection allows the action.
                if (commandContext.FirstView.ModelObject is CrModelApplication && commandContext.Views.Count < 2)
                {
                    lCommandEnabled = true;
                }
            }
            Visible = lCommandEnabled;
            Enabled = lCommandEnabled;
            VisibleInContextMenu = lCommandEnabled;
        }

        /// <summary>
        /// Finishes the changes done by this command. 
        /// </summary>
        /// <returns><b>true</b> if successful, <b>false</b> if not.</returns>
        protected override bool EndExecute()
        {
            // On redo the original context view may no longer be valid, so the active application
            // is used to look up the inserted provider.
            CrModelApplication modelApp = _isRedo ?
                CrSession.Instance.ActiveApplication :
                CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
            ICrDataProvider dp = modelApp?.DataProviderManager?.GetDataProvider(_dpKey);

            // When the inserted provider is found, the command context switches to it so the new
            // data source becomes the selection; a missing provider still counts as success.
            if (dp != null)
            {
                IsNewCommandContext = true;
                NewCommandContext = CoCommandContext.CreateUntraceableCommandContext(dp);
            }
            return true;
        }
    }

}
