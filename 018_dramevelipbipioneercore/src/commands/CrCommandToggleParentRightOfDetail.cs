/*
 * Variant of CrCommandToggleParentBelowDetail that works on the columns axis. Only its command
 * name, its caption and the axis returned by GetAxis differ from the base command.
 */
namespace dramevel.ip.bi.pioneer.core.commands
{
    using System;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.common.views;
    using dramevel.ip.bi.pioneer.core.models;

    [Serializable]
    public class CrCommandToggleParentRightOfDetail : CrCommandToggleParentBelowDetail
    {
        public CrCommandToggleParentRightOfDetail(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        //Set the name and graphical set of the command		
        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("cmd.ToggleParentRight", "Expand to Left (Columns)");
            Init("dramevel.ip.bi.pioneer.core.command.toggleParentRightOfDetail", -1, text);
        }

        /// <summary>
        /// Returns null when the view has no query view; otherwise returns that query view's
        /// COLUMNS axis.
        /// </summary>
        protected override CrQvAxis GetAxis(ICoSelectable iView)
        {
            var query = GetQueryView(iView);
            if (query == null)
            {
                return null;
            }

            return query.GetAxis(CrQvAxis.AxisEnum.COLUMNS);
        }
    }
}
