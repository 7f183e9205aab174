using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// <summary>
    /// Represents a BI-Workspace.
    /// </summary>
    public class CrWorkspace : ICrWorkspace
    {
        /// <summary>
        /// A cache for infoobjects that has been read from backend.
        /// </summary>
        private readonly Dictionary<CreProviderRole, List<ICrInfoObject>> _infoObjects;

        /// <summary>
        /// Constructor for a workspace that was completly read.
        /// </summary>
        /// <param name="name">Name of the workspace.</param>
        /// <param name="connection">Pioneer connection object.</param>
        /// <param name="description">Description of workspace.</param>
        /// <param name="status">Workspace status.</param>
        /// <param name="changedBy">Who changed the workspace last.</param>
        /// <param name="changedAt">Timestamp for change.</param>
        /// <param name="prefix">Technical name for all object in the back-enn, assigned to this workspace.</param>
        /// <param name="isActive">True if the workspace is active.</param>
        public CrWorkspace(string name, CrBwConnection connection, string description,
            string status, string changedBy, DateTime changedAt,
            string prefix, bool isActive)
        {
            Name = name;
            Connection = connection;
            Description = description;
            Status = status;
            ChangedBy = changedBy;
            ChangedAt = changedAt;
            Prefix = prefix;
            IsActive = isActive;

            // Only this constructor marks the base properties as read, so FillFromFriend copies
            // from objects built this way only.
            BasePropertiesRead = true;

            Details = new List<CrWorkspaceDetail>();
            Providers = new List<ICrProviderBase>();

            _infoObjects = new Dictionary<CreProviderRole, List<ICrInfoObject>>();
        }

        /// <summary>
        /// Constructor for a workspace that has not been read completly.
        /// </summary>
        /// <param name="name">Name of the workspace.</param>
        /// <param name="connection">Pioneer connection object.</param>
        public CrWorkspace(string name, CrBwConnection connection)
        {
            // This constructor leaves Details and Providers null.
            // The info object cache starts empty, so GetInfoObjects reads from the backend.
            Name = name;
            Connection = connection;

            BasePropertiesRead = false;

            _infoObjects = new Dictionary<CreProviderRole, List<ICrInfoObject>>();
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Gets the status of the workspace.
        /// </summary>
        public string Status { get; private set; }

        /// <summary>
        /// Gets the user who last changed the workspace metadata.
        /// </summary>
        public string ChangedBy { get; private set; }

        /// <summary>
        /// Gets the timestamp the workspace was last changed.
        /// </summary>
        public DateTime ChangedAt { get; private set; }

        /// <summary>
        /// Gets the prefix of the technical name of objects inside this workspace.
        /// </summary>
        public string Prefix { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this workspace is active.
        /// </summary>
        public bool IsActive { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the workspace has been read completly.
        /// </summary>
        public bool BasePropertiesRead { get; private set; }

        /// <summary>
        /// Gets the CrBwConnection value.
        /// </summary>
        public CrBwConnection Connection { get; set; }

        /// <summary>
        /// Gets the List of meta information items (CrWorkspaceDetail) for this workspace.
        /// </summary>
        public List<CrWorkspaceDetail> Details { get; private set; }

        /// <summary>
        /// Gets the  List of providers assigned to this workspace.
        /// </summary>
        public List<ICrProviderBase> Providers { get; private set; }

        /// <summary>
        /// Get the local providers in this workspace.
        /// </summary>
        /// <returns>List of providers.</returns>
        public List<ICrProviderLocal> GetLocalProviders()
        {
            // An empty info object name asks for all local providers.
            return GetLocalProviders("");
        }

        /// <summary>
        /// Gets all local providers containing infoobject with name.
        /// </summary>
        /// <param name="infoObjectName">Name of info object</param>
        /// <returns>List of providers.</returns>
        public List<ICrProviderLocal> GetLocalProviders(string infoObjectName)
        {
            return CrWorkspacesRfcProxy.GetLocalProviders(this, infoObjectName);
        }

        /// <summary>
        ///  Read all infoobjects with this provider role from backend and save them to object, if not already cached.
        /// </summary>
        /// <param name="providerRole">Roll of provider.</param>
        /// <param name="force">Forces to reread the data from the backend.</param>
        /// <returns>List of InfoObjects.</returns>
        public List<ICrInfoObject> GetInfoObjects(CreProviderRole providerRole, bool force)
        {
            // try to read info objects from cache
            List<ICrInfoObject> infoObjects;
            // A cached list is returned even when it is empty; force rereads it and replaces the
            // cached entry.
            if (_infoObjects.TryGetValue(providerRole, out infoObjects) && !force)
            {
                return infoObjects;
            }

            // read from backend
            infoObjects = CrWorkspacesRfcProxy.GetInfoObjects(this, providerRole);

            // cache info objects
            if (_infoObjects.ContainsKey(providerRole))
            {
                _infoObjects.Remove(providerRole);
            }

            _infoObjects.Add(providerRole, infoObjects);

            return infoObjects;
        }

        /// <summary>
        /// Read all infoobjects with this provider role from backend and save them to object, if not already cached.
        /// </summary>
        /// <param name="providerRole">Roll of provider.</param>
        /// <returns>List of InfoObjects.</returns>
        public List<ICrInfoObject> GetInfoObjects(CreProviderRole providerRole)
        {
            return GetInfoObjects(providerRole, false);
        }

        public bool CheckName(CrProviderConfig provider, bool ignoreMessages, out string nameProposal)
        {
            return CrWorkspacesRfcProxy.CheckName(provider, ignoreMessages, out nameProposal);
        }

        public void FillFromFriend(ICrWorkspace friend)
        {
            // A partly read friend has nothing to copy, so a full object is never overwritten by a
            // name-only one.
            if (!friend.BasePropertiesRead)
                return;

            ChangedAt = friend.ChangedAt;
            ChangedBy = friend.ChangedBy;
            Description = friend.Description;
            // Empty or null detail and provider lists in the friend keep the current lists; the
            // others are copied into new lists, not shared.
            if (friend.Details != null && friend.Details.Count > 0)
            {
                Details = new List<CrWorkspaceDetail>(friend.Details);
            }
            IsActive = friend.IsActive;
            Prefix = friend.Prefix;
            if (friend.Providers != null && friend.Providers.Count > 0)
            {
                Providers = new List<ICrProviderBase>(friend.Providers);
            }
            Status = friend.Status;

            BasePropertiesRead = true;
        }

        public string CheckQueryName(CrProviderCompositeConfig provCompConfig, bool ignoreMessages)
        {
            string nameProposal;
            // The check result is only logged; callers get the proposed name whether the check
            // succeeded or not.
            bool wspCheckSucessful = CrWorkspacesRfcProxy.CheckQueryName(provCompConfig, ignoreMessages,
                                                                            out nameProposal);
            CoLogger.Write(
                $"WSP: CheckQueryName returned: {wspCheckSucessful}. Proposed Name = {nameProposal}", CoLogger.Severity.Information);
            return nameProposal;
        }
    }
}
