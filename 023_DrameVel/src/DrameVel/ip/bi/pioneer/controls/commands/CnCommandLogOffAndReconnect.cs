/*
 * Log-off command that asks for a reconnect afterwards. When the inherited log-off succeeds, it
 * discards open browse dialogs and clears the browsing model cache.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using System;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandLogOffAndReconnect : CrCommandLogOffAndRefreshAll
    {
        public CnCommandLogOffAndReconnect(CoCommandProcessor commandProcessor) : base(commandProcessor) { }

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.controls.command.LogOffAndReconnect", -1, CoLanguageOptions.GetLocalizedText("lbl.wbSet.refr.ReConnect", "Reconnect..."));
            // True here and false in the plain log-off command; this flag, the name and the text
            // are all that differ between the two.
            this.ReconnectAfterLogOff = true;
        }

        public override void SetParameters(CoCommandParameters parameters)
        {
            // Parameters of any other type are ignored, leaving ModelApplication and
            // IsForcingExecution as they were.
            if (parameters is CrCommandParametersLogOffAndRefreshAll p)
            {
                this.ModelApplication = p.ModelApplication;
                this.IsForcingExecution = p.IsForcingExecution;
            }
        }

        protected override bool ExecuteCommand()
        {
            bool success = base.ExecuteCommand();

            // The dialogs and the cache are cleared only when the inherited command reports
            // success.
            if (success)
            {
                CnSession.Instance.DiscardOpenBrowseDialogs();
                dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.BrowsingModelProvider.ClearCache(null);
            }

            return success;
        }
    }
}
