using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Fill clipboard
    /// </summary>
    [Serializable()]
    public class EaCommandFillClipboard : dramevel.ip.bi.pioneer.core.commands.CrCommandFillClipboard
    {
        #region Constructors
        /// <summary>
        /// Initializes an instance of the <see cref="EaCommandFillClipboard"/> class
        /// </summary>
        /// <param name="iCommandProcessor">Command processor instance</param>
        public EaCommandFillClipboard(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

        /// <summary>
        /// Initializes an instance of the <see cref="EaCommandFillClipboard"/> class
        /// </summary>
        /// <param name="iCommand">Base command for clone constructor</param>
        public EaCommandFillClipboard(CoCommandBase iCommand) : base(iCommand) { }
        #endregion

        #region Init
        /// <summary>
        /// Initializes command defaults with icon id
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.excel.command.fillClipboard", -1, CoLanguageOptions.GetLocalizedText("cmd.ExportDPToClipboard", "Smart Copy"));
        }
        #endregion

        /// <summary>
        /// Updates command state
        /// </summary>
        /// <param name="iContext">Command context for this command</param>
        public override void UpdateVisibleState(CoCommandContext iContext)
        {
            // Disabled and kept off the context menu unless the checks below pass; the base class
            // then decides the final state.
            VisibleInContextMenu = false;
            Enabled = false;
            if (iContext != null && iContext.FirstView != null && !(iContext.FirstView.ModelObject is EaEmpty))
            {
                // The cast assumes the model application found here is a workbook application.
                var xlWorkbookApplication = (EaModelWbApplication)EaTypes.Instance.TryGetCrModelApplication(iContext.FirstView.ModelObject);

                // Base state is only computed when the model object yields a grid, a workbook
                // application and a query view.
                if ((EaTypes.Instance.TryGetEaItemGrid(iContext.FirstView.ModelObject) != null) &&

                     xlWorkbookApplication != null  && (EaTypes.Instance.TryGetCrQueryView(iContext.FirstView.ModelObject) != null))
                {
                    base.UpdateVisibleState(iContext);
                }
            }
        }
    }
}
