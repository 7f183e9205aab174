/*
 * Wraps a model object under a string key so it can be placed in a command context as a selectable
 * item. Command checks are passed on to the model, and Clone makes a new wrapper with the same key
 * and model.
 */
using System;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.views;
using dramevel.ip.bi.pioneer.controls.commands;

namespace dramevel.ip.bi.pioneer.controls.exceptions
{
    [Serializable]
    public class CnExceptionRuleView : ICoSelectable
    {
        /// <summary>
        /// NonSerialized, so a deserialized instance keeps only its Key and has a null model.
        /// </summary>
        [NonSerialized]
        private ICoModel mModelObject = null;
        private string mKey = null;

        #region ICrTagged Members

        public string Key
        {
            get
            {
                return mKey;
            }

            set
            {
                mKey = value;
            }
        }

        public ICoModel ModelObject
        {
            get
            {
                return mModelObject;
            }
            set
            {
                mModelObject = value;
            }
        }

        #endregion
        #region ICrCommandValidator Members

        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            // Starts at the enum's default value. The model may overwrite it through the ref
            // parameter, and only Yes counts as allowed.
            CoeCommandAllowed result = default(CoeCommandAllowed);
            if (mModelObject != null)
            {
                mModelObject.CommandAllowed(iCommand, iCommandContext, ref result);
            }

            return (result == CoeCommandAllowed.Yes);
        }
        #endregion


        public ICoSelectable Clone()
        {
            // The copy holds the same model reference, not a copy of the model.
            CnExceptionRuleView clonedTaggedObject = new CnExceptionRuleView();
            clonedTaggedObject.Key = this.Key;
            clonedTaggedObject.ModelObject = this.ModelObject;
            return clonedTaggedObject;
        }
    }
}
