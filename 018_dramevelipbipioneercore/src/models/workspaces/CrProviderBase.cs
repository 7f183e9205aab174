using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// <summary>
    /// A provider whose backend properties are fixed at construction and only change through
    /// FillFromFriend.
    /// </summary>
    public class CrProviderBase : ICrProviderBase
    {
        /// <summary>
        /// List of assigned Workspaces.
        /// </summary>
        private List<ICrWorkspace> mWorkspaces;

        /// <summary>
        /// Name of the provider.
        /// </summary>
        private string mName;

        /// <summary>
        /// Description of the provider.
        /// </summary>
        private string mDescription;

        /// <summary>
        /// Role of the provider.
        /// </summary>
        private CreProviderRole mRole;

        /// <summary>
        /// Technical typde of provider.
        /// </summary>
        private string mTlogoType;

        /// <summary>
        /// Is this provider a local provider?
        /// </summary>
        private bool mIsLocal;

        /// <summary>
        /// Object name of provider behind the InfoProvider.
        /// </summary>
        private string mObjectName;

        /// <summary>
        /// Determines if the details of this provider have been read.
        /// </summary>
        private bool mDetailsAlreadyRead;

        /// <summary>
        /// Create a new CrProviderBase object.
        /// </summary>
        /// <param name="iName">Provider name.</param>
        /// <param name="iDescription">Provider description.</param>
        /// <param name="iRole">Provider role.</param>
        /// <param name="iTlogoType">Provider type.</param>
        /// <param name="iIsLocal">Is this a local provider?</param>
        /// <param name="iObjectName">Object name of provider behind InfoProvider.</param>
        public CrProviderBase(string iName, string iDescription, CreProviderRole iRole,
                              string iTlogoType, bool iIsLocal, string iObjectName)
        {
            mName = iName;
            mDescription = iDescription;
            mRole = iRole;
            mTlogoType = iTlogoType;
            mIsLocal = iIsLocal;
            mObjectName = iObjectName;
            mWorkspaces = new List<ICrWorkspace>();
        }

        /// <summary>
        /// Gets the list of all assigned workspaces.
        /// </summary>
        /// <returns>a list of the workspaces.</returns>
        public List<ICrWorkspace> Workspaces
        {
            get { return mWorkspaces; }
        }

        /// <summary>
        /// Gets the name of the provider.
        /// </summary>
        public string Name
        {
            get { return mName; }
        }

        /// <summary>
        /// Gets the description of the provider.
        /// </summary>
        public string Description
        {
            get { return mDescription; }
        }

        /// <summary>
        ///  Gets the Role of the provider.
        /// </summary>
        public CreProviderRole Role
        {
            get { return mRole; }
        }

        /// <summary>
        ///  Gets the technical type of the provider.
        /// </summary>
        public string TlogoType
        {
            get { return mTlogoType; }
        }

        /// <summary>
        ///  Gets the value indicating whether this provider is a local provider.
        /// </summary>
        public bool IsLocal
        {
            get { return mIsLocal; }
        }

        /// <summary>
        /// Gets the value indicating the object name (Technical Name) behind the InfoProvider.
        /// </summary>
        public string ObjectName
        {
            get { return mObjectName; }
        }

        /// <summary>
        /// Gets a value indicating whether the details already have been read.
        /// </summary>
        public bool AreDetailsAlreadyRead
        {
            get { return mDetailsAlreadyRead; }
            protected set { mDetailsAlreadyRead = value; }
        }

        /// <summary>
        /// stub.
        /// </summary>
        /// <param name="iReadMode">mode for reding.</param>
        public virtual void FillDetails(CreReadFromServer iReadMode)
        {
            // The base type has no details to read, so this only sets the flag; subclasses
            // override it to read them.
            mDetailsAlreadyRead = true;
        }

        /// <summary>
        ///  Applies policies for provider objects. A provider is only updated if it is on base level
        ///  (e.g. never overwrite a local provider with a composite provider!). Only the backend properties
        ///  are filled in this method, e.g. the composite or virtual or whatever kind info is not filled.
        /// </summary>
        /// <param name="iFriend">Object will the relevant values will be copied into this one.</param>
        public virtual void FillFromFriend(ICrProviderBase iFriend)
        {
            // Values are copied only between exact runtime types, so a subclass is never
            // overwritten by a base or different subclass. Name, IsLocal and the workspace list
            // are never copied.
            if (iFriend.GetType() == GetType())
            {
                mObjectName = iFriend.ObjectName;
                mTlogoType = iFriend.TlogoType;
                mDescription = iFriend.Description;
                mRole = iFriend.Role;
            }
        }
    }
}
