/*
 * Ties a selection model to a key so the exception selections control can put it into the command
 * processor's context. That control sets the key to the characteristic's name and later matches
 * incoming command views against selection controls by this key. Command checks are passed on to
 * the model, and Clone copies the key and the model reference.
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
    public class CnExceptionSelectionView : ICoSelectable
    {
        /// <summary>
        /// Not serialized, so after deserialization only Key is restored and the model is null.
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
            // With no model, the untouched default is compared with Yes.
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
            // Key and model reference are shared with the original, so key matching still finds
            // the same selection.
            CnExceptionSelectionView clonedTaggedObject = new CnExceptionSelectionView();
            clonedTaggedObject.Key = this.Key;
            clonedTaggedObject.ModelObject = this.ModelObject;
            return clonedTaggedObject;
        }
    }
}
