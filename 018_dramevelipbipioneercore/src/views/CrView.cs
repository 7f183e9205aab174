using System;
using pritatix.lang;
using pritatix.util;
using dramevel.ip.bi.bics.dataaccess.consumer.connectivity;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.@base.exceptions;
using dramevel.ip.bi.bics.dataaccess.exceptions;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.approute;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.enums;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.models.InfoArea;
using dramevel.ip.bi.pioneer.common.uiservice;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.command.viewfactory.view;
using dramevel.ip.bi.pioneer.core.enums;
using dramevel.ip.bi.pioneer.core.logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.InfoArea;
using dramevel.ip.bi.pioneer.core.rules;
using dramevel.ip.bi.pioneer.core.session;
using dramevel.ip.bi.pioneer.core.uiservice;
using dramevel.ip.bi.pioneer.core.util;
using dramevel.ip.bi.pioneer.core.Workbook;
using dramevel.ip.bi.pioneer.js.command.system;
using SystemModel = dramevel.ip.bi.pioneer.core.models.SystemModel;

namespace dramevel.ip.bi.pioneer.core.views
{
    /// <summary>
    /// Model object is not serialized, so after deserialization it is null and no command is
    /// allowed.
    /// </summary>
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
        public ICoModel ModelObject
        {
            get { return mModelObject; }
            set { mModelObject = value; }
        }

        #endregion
        /// <summary>
        /// Allowed only when a model is present and it reports ALLOWED exactly; any other result
        /// counts as not allowed.
        /// </summary>
        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            bool bAllowed = false;

            CoeCommandAllowed commandAllowed = CoeCommandAllowed.NOT_ALLOWED;

            if (mModelObject != null)
            {
                mModelObject.CommandAllowed(iCommand, iCommandContext, out commandAllowed);
                bAllowed = (commandAllowed == CoeCommandAllowed.ALLOWED);
            }

            return bAllowed;
        }

        /// <summary>
        /// Shallow copy: the clone shares the same model object.
        /// </summary>
        public virtual ICoSelectable Clone()
        {
            return new CrView { Key = this.Key, ModelObject = this.ModelObject };
        }
    }
}
