using System;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.controls.sortingeditor
{
    /// <summary>
    /// mModelObject is [NonSerialized], so a deserialized view has no model. CommandAllowed then
    /// returns false for every command until a model is set.
    /// </summary>
    [Serializable]
    public class CnSortingEditorView : ICoSelectable
    {
        #region Members

        /// <summary>
        /// The model of the view.
        /// </summary>
        [NonSerialized]
        private ICoModel mModelObject;

        /// <summary>
        /// The key of the sorting editor view; used for selecting
        /// </summary>
        private string mKey;

        #endregion

        #region Properties

        /// <summary>
        /// Unique key of the sorting editor to identify it.
        /// </summary>
        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        public ICoModel ModelObject
        {
            get { return mModelObject; }
            set { mModelObject = value; }
        }

        /// <summary>
        /// Returns true, if the given command is allowed in the given context
        /// </summary>
        /// <param name="iCommand">Command, the permission shall be tested</param>
        /// <param name="iCommandContext">Context, in which the command shall be executed</param>
        /// <returns>true, if the command is allowed</returns>
        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            // Starts at NO, so a view without a model allows nothing.
            CoeCommandAllowed commandAllowed = CoeCommandAllowed.No;

            if (mModelObject != null)
            {
                mModelObject.CommandAllowed(iCommand, iCommandContext, ref commandAllowed);
            }
            // Only YES counts as allowed; every other answer from the model is treated as denied.
            return (commandAllowed == CoeCommandAllowed.Yes);
        }

        public ICoSelectable Clone()
        {
            // Both fields are assigned by reference, so the copy shares the same model instance
            // with the original.
            return new CnSortingEditorView() { mKey = this.mKey, mModelObject = this.mModelObject };
        }

        #endregion
    }
}
