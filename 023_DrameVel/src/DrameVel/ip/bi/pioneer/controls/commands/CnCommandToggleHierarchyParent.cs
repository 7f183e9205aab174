/*
 * Narrows a base toggle-parent command so that it appears only for hierarchies. The first view's
 * model must be a metadata hierarchy object whose underlying hierarchy exists and is the active
 * hierarchy. In every other case the command is hidden, left out of the context menu, disabled and
 * shown without an icon. The axis the base works on is resolved from the view's model object.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandToggleHierarchyParent : CrCommandToggleParentBelowDetail
    {
        public CnCommandToggleHierarchyParent(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        { }

        protected override void Init()
        {
            var lLocalizedText = CoLanguageOptions.GetLocalizedText("cmd.ToggleParentBelowOrRight", "Expand Downwards or to the Right");
            Init("dramevel.ip.bi.pioneer.controls.command.toggleParentBelowOrRightOfDetail", -1, lLocalizedText);
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // State is reset first so that each early return below leaves the command hidden and
            // disabled.
            Visible = false;
            VisibleInContextMenu = false;
            Enabled = false;
            IconId = -1;
            if (iCommandContext == null)
            {
                return;
            }
            if (iCommandContext.FirstView == null)
            {
                return;
            }
            if (!(iCommandContext.FirstView.ModelObject is CrMdHierarchy lMdHierarchy)) 
            {
                return;
            }
            if (lMdHierarchy.MdHierarchy == null)
            {
                return;
            }
            IQvCharacteristic lQvCharacteristic = null;
            // Only an active hierarchy passes; the base command then applies its own visibility
            // rules.
            bool lIsActiveHierarchy = CrMdHierarchy.IsActiveHierarchy(lMdHierarchy, out lQvCharacteristic);
            if (!lIsActiveHierarchy)
            {
                return;
            }
            base.UpdateVisibleState(iCommandContext);
        }

        /// <summary>
        /// Returns null for a null view; otherwise the axis is whatever the view's model resolves
        /// to, which may also be null.
        /// </summary>
        protected override CrQvAxis GetAxis(ICoSelectable iView)
        {
            if (iView == null)
            {
                return null;
            }
            return CrTypes.Instance.TryGetCrQvAxis(iView.ModelObject);
        }
    }
}
