/*
 * Variant of the query designer command meant for a single fitting launcher. The base logic builds
 * the list, and this class then hides the command when several launchers fit and enables it when
 * exactly one fits. When none fits, the command stays visible but disabled.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.commands.LaunchQD
{
    [Serializable]
    public class CrCommandLaunchUniqueQueryDesigner : CrCommandLaunchQueryDesigner
    {
        protected override string CommandName => "dramevel.ip.bi.pioneer.excel.command.launchUniqueQueryDesigner";
        public CrCommandLaunchUniqueQueryDesigner(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /************************************************************************
        /*	Methods
        /***********************************************************************/

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool commandStaysVisible = ((DrameVel.Cof.Interfaces.ICofApplication)CrCofGlobals.CofExcelApplication).ApplicationBuilderService.IsRibbonControlVisible(@"Ribbon.AOPlugin.Analysis.Tools.LaunchQueryDesignerSingleInstallation");
            if (!commandStaysVisible)
            {
                // Returns without rebuilding the list or changing Enabled, so both keep their
                // values from the previous update.
                Visible = false;
                return;
            }

            base.UpdateVisibleState(iCommandContext);
            bool enabled = false;
            // Several fitting launchers are handled by the base command, so this one is hidden.
            if (Values.Count > 1)
            {
                commandStaysVisible = false;
            }
            else if (Values.Count == 1)
            {
                enabled = true;
            }

            Enabled = enabled;
            Visible = commandStaysVisible;
        }
    }
}
