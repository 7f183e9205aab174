/*
 * Shared base for the BIP comment commands. It keeps the command visible and enables it only when
 * the context's first view maps to a BIP model application and CrCommandCommentsHelper.BipEnabled
 * approves that application.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public abstract class CrCommandBIPCommentsBase : CoCommandBase
    {
        protected CrCommandBIPCommentsBase(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }
        protected CrCommandBIPCommentsBase(CoCommandBase iCommand) : base(iCommand)
        {
        }

        public override void UpdateVisibleState(CoCommandContext iContext)
        {
            // Starts as false, so a null context or a context without a first view leaves the
            // command visible but disabled.
            bool enabled = false;
            Visible = true;

            if (iContext != null && iContext.FirstView != null)
            {
                CrModelApplication crModelApplication = CrTypes.Instance.TryGetCrModelApplication(iContext.FirstView.ModelObject);

                // Without a BIP model application the command is disabled before this return.
                if (crModelApplication == null)
                {
                    Enabled = false;
                    return;
                }

                // Reached only with a model application present, so the helper decides the final
                // state.
                enabled = CrCommandCommentsHelper.BipEnabled(crModelApplication);
            }

            Enabled = enabled;
        }
    }
}
