/*
 * Abstract base for the editable settings of local and composite providers. It owns a
 * session-issued Key and the Name and Description property objects, and builds technical names by
 * putting a fixed marker and the assigned workspace's prefix in front of the user's Name.
 * Subclasses add their own data and implement TrySetProvider. GenerateNameProposal needs Workspace
 * to be set, because it asks the workspace for a free name.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.main;
using System;
using System.Collections.Generic;


namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// Used to transfer the settings of composite providers and local provider

    public abstract class CrProviderConfig : ICoModel
    {
        #region Constants
        public const string PROPERTY_PROVIDER_NAME = "ProviderName";
        public const string PROPERTY_NAME = "Name";
        public const string PROPERTY_DESCRIPTION = "Description";

        /// <summary>
        /// Used to generate names/descriptions unique for all session. 
        /// Technichal Providers with same prefix as already created Provider will not be created in RSPLS but only assigned.
        /// </summary>
        private const string cTransientProviderPrefix = "@3";

        /// <summary>
        /// Used to generate ane unique Query Name, not used for managed providers
        /// </summary>
        private const string cCompositeProviderQueryPrefix = "$";
        #endregion

        #region Fields

        CoPropertyString mKey;

        /// <summary>
        /// May be null; then both prefixes consist of their fixed marker alone.
        /// </summary>
        CrWorkspace mWorkspace;

        CoPropertyString mName;
        CoPropertyString mDescription;
        #endregion Fields

        #region Abstract or virtual methods

        /// <summary>
        /// Returns whether the given provider is of a kind the subclass accepts and has been taken
        /// over.
        /// </summary>
        public abstract bool TrySetProvider(ICrProviderBase iProviderBase);

        #endregion Abstract or virtual methods


        protected CrProviderConfig()
        {
            mKey = new CoPropertyString();
            mKey.Name = "Key";
            mKey.StringValue = CrSession.Instance.GetNextVirtualKey();
            mKey.Owner = this;

            mName = new CoPropertyString();
            mName.Name = PROPERTY_NAME;
            mName.Owner = this;
            mDescription = new CoPropertyString();
            mDescription.Name = PROPERTY_DESCRIPTION;
            mDescription.Owner = this;
        }

        public virtual bool IsValid()
        {
            // A null, empty or all-whitespace Name or Description makes the config invalid.
            if (string.IsNullOrEmpty(Name.StringValue) || Name.StringValue.Trim().Length == 0)
                return false;

            if (string.IsNullOrEmpty(Description.StringValue) || Description.StringValue.Trim().Length == 0)
                return false;

            return true;
        }

        public CoPropertyString Name
        {
            get
            {
                return mName;
            }
        }

        public virtual string GetTechnicalName()
        {
            // Marker '@3', workspace prefix 'XY' and Name 'SALES7' give '@3XYSALES7'.
            return GetFullPrefix() + Name.StringValue;
        }

        public CoPropertyString Description
        {
            get { return mDescription; }
        }



        public CrWorkspace Workspace
        {
            get { return mWorkspace; }
            set { mWorkspace = value; }
        }

        public CoPropertyString Key
        {
            get
            {
                return mKey;
            }
        }

        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
        }

        public string GetFullPrefix()
        {
            // Subclasses use this length to strip the prefix from stored provider names.
            return cTransientProviderPrefix + (Workspace == null ? "" : Workspace.Prefix);
        }

        public string GetCompProvQueryPrefix()
        {
            return cCompositeProviderQueryPrefix + (Workspace == null ? "" : Workspace.Prefix);
        }

        protected void GenerateNameProposal(string iInitialName)
        {
            // Upper-cases first; if the result holds anything other than A-Z and 0-9, such as the
            // space in 'NET SAL5', it is replaced by 'LP' plus the current millisecond (0 to 999).
            // An empty string matches the pattern and is kept.
            string initialName = iInitialName.ToUpper();
            System.Text.RegularExpressions.Regex cRegex = new System.Text.RegularExpressions.Regex("^[A-Z0-9]*$");

            if (!cRegex.IsMatch(initialName))
            {
                // generate dummy name suggestion - will be validated by validation rules
                initialName = "LP" + DateTime.Now.Millisecond;
            }

            // Name is set before CheckName, which receives the whole config rather than the
            // proposed string.
            mName.StringValue = initialName;

            // try to find a free name
            string newName = "";
            // When CheckName returns false, newName is treated as a full technical name and the
            // full prefix length is cut off it; when it returns true the proposal stays as it is.
            if (!Workspace.CheckName(this, true, out newName))
            {
                initialName = newName.Remove(0, GetFullPrefix().Length);
            }
            mName.StringValue = initialName;
        }


    }
}
