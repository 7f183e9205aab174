using System;
using java;
//JavaPackageImportsBegin - Do not remove this line!

using BiCommon;



//JavaPackageImportsEnd - Do not remove this line!

namespace dramevel.ip.bi.pioneer.core.commands
{
    using global::dramevel.ip.bi.pioneer.common.commands;

    /// <summary>
    /// A container entry for the work-status menu. It is not context dependent and does not change
    /// data, so it is always enabled.
    /// </summary>
    [Serializable()]

    public class CrCommandSetPlanningWorkStatusMenu : CoCommandBase
    {

        public CrCommandSetPlanningWorkStatusMenu(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// initializes the command
        /// </summary>
        protected override void Init()
        {
            // This text is fixed and not localized, unlike the texts of the other work-status
            // commands.
            string iText = "Set Work Status";

            Init("dramevel.ip.bi.pioneer.core.command.setPlanningWorkStatusMenu", -1, iText);

        }

        /// <summary>
        /// initializes the command
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = false;
            IsChanging = false;
            IsUndoable = false;
            Visible = true;

            
        }
    }
}
