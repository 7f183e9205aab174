using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Base class for commands working on the styles of a workbook
    /// </summary>
    [Serializable()]
    public abstract class EaAbstractCommandStyles : CoCommandBase
    {
        /// <summary>
        /// Subclasses must implement the actual style work; this base only supplies the enablement
        /// rule.
        /// </summary>
        protected abstract override bool ExecuteCommand();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public EaAbstractCommandStyles(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommand"></param>
        public EaAbstractCommandStyles(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override void CommandAllowed(CoCommandContext iContext)
        {
            // Enabled only when the selection belongs to a workbook model; a null context throws.
            Enabled = EaTypes.Instance.TryGetCrModelApplication(iContext.FirstView.ModelObject) != null;
        }
    }
}
