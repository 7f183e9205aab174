/*
 * Links a selectable item, identified by a string key, to the model object that decides which
 * commands may run on it. A view allows a command only when its model answers Yes.
 */
using System;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.views
{
    [Serializable()]
    public class CrView : ICoSelectable
    {
        #region Properties and internal variables

        /// <summary>
        /// The key
        /// </summary>
        string mKey;
        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        /// <summary>
        /// The model object
        /// </summary>
        [NonSerialized]
        ICoModel mModelObject;
        /// <summary>
        /// The model is not serialized, so after deserialization it is null and every command is
        /// refused until a model is set again.
        /// </summary>
        public ICoModel ModelObject
        {
            get { return mModelObject; }
            set { mModelObject = value; }
        }

        #endregion
        /// <summary>
        /// Starts from No and lets the model change the answer by ref; without a model the result
        /// stays false.
        /// </summary>
        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            bool bAllowed = false;

            CoeCommandAllowed commandAllowed = CoeCommandAllowed.No;

            if (mModelObject != null)
            {
                mModelObject.CommandAllowed(iCommand, iCommandContext, ref commandAllowed);
                bAllowed = (commandAllowed == CoeCommandAllowed.Yes);
            }

            return bAllowed;
        }

        public virtual ICoSelectable Clone()
        {
            // Copies the key and shares the same model reference rather than copying the model.
            return new CrView { Key = this.Key, ModelObject = this.ModelObject };
        }
    }
}
