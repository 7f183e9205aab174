/*
 * Log-off command that ends the session without reconnecting. When the inherited log-off succeeds,
 * it also throws away open browse dialogs and the browsing model cache.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;

using System;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandLogOff : CrCommandLogOffAndRefreshAll
    {
        public CnCommandLogOff(CoCommandProcessor commandProcessor) : base(commandProcessor) { }

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.controls.command.LogOff", -1, CoLanguageOptions.GetLocalizedText("lbl.wbSet.refr.LogOff", "Log Off"));
            // Set to false here and to true in the reconnect variant; apart from names and texts,
            // the two classes are the same.
            this.ReconnectAfterLogOff = false;
        }

        public override void SetParameters(CoCommandParameters parameters)
        {
            // Only log-off parameters are read. Any other parameter object is ignored and the
            // current values stay.
            if (parameters is CrCommandParametersLogOffAndRefreshAll p)
            {
                this.ModelApplication = p.ModelApplication;
                this.IsForcingExecution = p.IsForcingExecution;
            }
        }
 
        protected override bool ExecuteCommand()
        {
            bool success = base.ExecuteCommand();

            // Cleanup runs only after a successful log-off, so a failed one keeps the open dialogs
            // and the cache.
            if (success)
            {
                CnSession.Instance.DiscardOpenBrowseDialogs();
                dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.BrowsingModelProvider.ClearCache(null);
            }

            return success;
        }
    }
}
