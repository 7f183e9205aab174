using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// <summary>
    /// Per-connection cache of workspaces and providers keyed by name. Entries are updated in place
    /// so that references held elsewhere stay valid.
    /// </summary>
    public class CrWorkspaces
    {
        /// <summary>
        /// Remembers the "no workspace" result of the last backend read so that a cached call can
        /// report the same outcome.
        /// </summary>
        private bool _getAllLastTimeReturnedNoWorkspace;

        public CrWorkspaces(CrBwConnection connection)
        {
            Connection = connection;
        }

        /// <summary>
        /// Dictionary from provider name to local pioneer object of said provider
        /// </summary>
        public Dictionary<string, ICrProviderBase> ProviderDict { get; } = new Dictionary<string, ICrProviderBase>();

        /// <summary>
        /// Dictionary from workspace name to local pioneer object of said workspace
        /// </summary>
        public Dictionary<string, ICrWorkspace> WorkspaceDict { get; } = new Dictionary<string, ICrWorkspace>();

        /// <summary>
        /// Gets the connection value.
        /// </summary>
        public CrBwConnection Connection { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the is get all workspaces called.
        /// </summary>
        public bool IsGetAllWorkspacesCalled { get; set; }

        /// <summary>
        /// Given a list of workspaces this function update every workspace in the dictionary or creates a new one.
        /// </summary>
        /// <param name="workspaces">Workspaces to update.</param>
        /// <returns>List of updated workspaces.</returns>
        public List<ICrWorkspace> UpdateWorkspaces(IEnumerable<ICrWorkspace> workspaces)
        {
            return workspaces.Select(UpdateWorkspace).ToList();
        }

        /// <summary>
        /// Updates a workspace object or creates a new one.
        /// </summary>
        /// <param name="friend">Workspace to update.</param>
        /// <returns>Updated workspace.</returns>
        public ICrWorkspace UpdateWorkspace(ICrWorkspace friend)
        {
            ICrWorkspace workspace;
            // An existing entry is kept and filled from the new object, so the instance passed in
            // is dropped and callers must use the returned one.
            if (WorkspaceDict.TryGetValue(friend.Name, out workspace))
            {
                workspace.FillFromFriend(friend);
            }
            else
            {
                WorkspaceDict.Add(friend.Name, friend);
                workspace = friend;
            }
            return workspace;
        }

        /// <summary>
        /// Gets the workspaces.
        /// </summary>
        /// <param name="forceReread">If true the workspaces are always read from the backend.</param>
        /// <param name="noWorkspaceFound">Is true if RSBOLAP_WSP_GET_LIST returns no workspaces.</param>
        /// <returns>List of workspaces.</returns>
        public List<ICrWorkspace> GetWorkspaces(bool forceReread, out bool noWorkspaceFound)
        {
            var workspaces = new List<ICrWorkspace>();
            noWorkspaceFound = false;

            // The backend is read only on the first call or when forced; after that the cached
            // dictionary values are returned.
            if (!IsGetAllWorkspacesCalled || forceReread)
            {
                List<CrWorkspacesRfcProxy.RSBOLAP_S_WSP_INFO> workspacesReturned;
                string maxMessageType;
                workspacesReturned = CrWorkspacesRfcProxy.call_RSBOLAP_WSP_GET_LIST
                    (Connection.SystemInfo.RuntimeId,
                     Connection.SystemInfo.Alias, out maxMessageType, out noWorkspaceFound);

                if (!noWorkspaceFound && workspacesReturned != null)
                {
                    // fill from RFC structure
                    foreach (CrWorkspacesRfcProxy.RSBOLAP_S_WSP_INFO wspReturned in workspacesReturned)
                    {
                        var changedAt =
                            TlogoProxyHelper.AbapStringToDateTime(
                                wspReturned.CHANGE_AT).GetValueOrDefault();
                        var isActive = TlogoProxyHelper.AbapStringToBool(wspReturned.IS_ACTIVE);

                        var wsp = new CrWorkspace(wspReturned.WSPNAME, Connection, wspReturned.DESCRIPTION,
                                                         wspReturned.OBJSTAT, wspReturned.CHANGED_BY, changedAt,
                                                         wspReturned.PREFIX, isActive);
                        workspaces.Add(wsp);
                    }
                }

                // Even an empty result is merged, so workspaces cached earlier stay in the
                // dictionary after a reread that finds none.
                workspaces = UpdateWorkspaces(workspaces);
                IsGetAllWorkspacesCalled = true;
                _getAllLastTimeReturnedNoWorkspace = noWorkspaceFound;
            }
            else
            {
                // The cached path returns every known workspace, including ones only added through
                // EnsureWorkspace or UpdateWorkspace.
                workspaces = new List<ICrWorkspace>(WorkspaceDict.Values);
                noWorkspaceFound = _getAllLastTimeReturnedNoWorkspace;
            }

            return workspaces;
        }

        /// <summary>
        /// Deletes a provider from the backend.
        /// </summary>
        /// <param name="provName">Name of provider that shall be deleted.</param>
        /// <returns>True if the deletion was successful.</returns>
        public bool DeleteProvider(string provName)
        {
            CoLogger.Write("Attempting to delete provider '" + provName + "'", CoLogger.Severity.Information);
            bool wrongProvTypeForDeletion;
            bool provNotFound;
            string maxMessageType;
            bool userIsNotCreator;

            CrWorkspacesRfcProxy.call_RSBOLAP_WSP_PROV_DELETE(
                    Connection.SystemInfo.RuntimeId,
                    Connection.SystemInfo.Alias,
                    provName, out wrongProvTypeForDeletion,
                    out provNotFound, out maxMessageType, out userIsNotCreator);

            CoLogger.Write(string.Format("Delete output:\r\nE_WRONG_PROV_TYPE_FOR_DELETION '{0}'\r\n E_PROV_NOT_FOUND ", wrongProvTypeForDeletion) +
                                          string.Format("'{0}'\r\n E_MAX_MESSAGE_TYPE '{1}'\r\n E_USER_IS_NOT_CREATOR '{2}'", provNotFound,
                                                          maxMessageType, userIsNotCreator),CoLogger.Severity.Information);

            // The max message type is logged only; success depends on the three flags alone, so an
            // error message type with all flags false still returns true.
            return !(wrongProvTypeForDeletion || provNotFound || userIsNotCreator);
        }

        /// <summary>
        /// Gets the live object of a provider (it conatins the exact infos that can be read without reading the details).
        /// </summary>
        /// <param name="provName">Name of the provider.</param>
        /// <param name="readFromServer">Should the providers always be read from the server.</param>
        /// <returns>Provider object.</returns>
        public ICrProviderBase GetProvider(string provName, CreReadFromServer readFromServer)
        {
            ICrProviderBase prov = null;
            bool readFromBackend = false;

            switch (readFromServer)
            {
                // FORCE always goes to the backend; YES goes there only on a cache miss; NO and
                // any other value never do, and may return null.
                case CreReadFromServer.FORCE:
                    readFromBackend = true;
                    break;
                case CreReadFromServer.YES:
                    ProviderDict.TryGetValue(provName, out prov);
                    if (prov == null)
                        readFromBackend = true;
                    break;
                case CreReadFromServer.NO:
                    ProviderDict.TryGetValue(provName, out prov);
                    break;
                default:
                    ProviderDict.TryGetValue(provName, out prov);
                    break;
            }

            if (readFromBackend)
            {
                prov = GetProviderBaseDetails(provName);
            }
            return prov;
        }

        /// <summary>
        /// Gets the name of the workspaces that are assigned to the provider and the provider role from backend.
        /// </summary>
        /// <param name="providerName">Name of the provider.</param>
        /// <returns>ProviderBase object with TlogoType, ObjectName, Description and Role.</returns>
        private ICrProviderBase GetProviderBaseDetails(string providerName)
        {
            ICrProviderBase providerBase;
            //read backend
            List<string> wsp;
            CrWorkspacesRfcProxy.RSBOLAP_S_WSP_PROV_INFO i_s_prov_info;
            bool providerIsLocal;
            ICrProviderBase cachedProvObject;
            string providerRole;

            bool read_success = CrWorkspacesRfcProxy.call_RSBOLAP_WSP_PROV_GET_DETAILS(
                Connection.SystemInfo.RuntimeId, Connection.SystemInfo.Alias, providerName,
                out wsp, out i_s_prov_info, out providerRole);

            // The IS_LOCAL and provider-info fields are read whether or not the call succeeded, so
            // a failed read still builds a ProviderNotFound object from whatever the structure
            // holds.
            providerIsLocal = TlogoProxyHelper.AbapStringToBool(i_s_prov_info.IS_LOCAL);
            // build provider 
            if (read_success)
            {
                // The role filled in by the call as an out value is replaced by PROV_ROLE from the
                // info structure.
                providerRole = i_s_prov_info.PROV_ROLE;
                switch (providerRole)
                {
                    case "LOCAL":
                        providerBase = new CrProviderLocal(i_s_prov_info.PROV_NAME, i_s_prov_info.PROV_DESCRIPTION,
                          i_s_prov_info.TLOGO, providerIsLocal, i_s_prov_info.OBJNM);
                        providerBase.Workspaces.Clear();
                        providerBase.Workspaces.AddRange(EnsureWorkspaces(wsp));
                        break;
                    case "COMPOSITE":
                        providerBase = new CrProviderComposite(i_s_prov_info.PROV_NAME, i_s_prov_info.PROV_DESCRIPTION,
                          i_s_prov_info.TLOGO, providerIsLocal, i_s_prov_info.OBJNM);
                        providerBase.Workspaces.Clear();
                        providerBase.Workspaces.AddRange(EnsureWorkspaces(wsp));
                        break;
                    case "CENTRAL":
                        providerBase = new CrProviderBase(i_s_prov_info.PROV_NAME, i_s_prov_info.PROV_DESCRIPTION,
                            CreProviderRole.Central, i_s_prov_info.TLOGO, providerIsLocal, i_s_prov_info.OBJNM);
                        providerBase.Workspaces.Clear();
                        providerBase.Workspaces.AddRange(EnsureWorkspaces(wsp));
                        break;
                    // A provider not in a workspace gets no workspace list, so a cached entry
                    // loses its workspaces when it is updated below.
                    case "NOT_IN_WSPCUBE":
                        providerBase = new CrProviderBase(i_s_prov_info.PROV_NAME, i_s_prov_info.PROV_DESCRIPTION,
                            CreProviderRole.NotInWorkspace, i_s_prov_info.TLOGO, providerIsLocal, i_s_prov_info.OBJNM);
                        break;
                    default:
                        providerBase = new CrProviderBase(i_s_prov_info.PROV_NAME, i_s_prov_info.PROV_DESCRIPTION,
                            CreProviderRole.ProviderNotFound, i_s_prov_info.TLOGO, providerIsLocal, i_s_prov_info.OBJNM);
                        break;
                }
            }
            else
            {
                providerBase = new CrProviderBase(i_s_prov_info.PROV_NAME, i_s_prov_info.PROV_DESCRIPTION,
                        CreProviderRole.ProviderNotFound, i_s_prov_info.TLOGO, providerIsLocal, i_s_prov_info.OBJNM);
            }

            //if provider exists in dictionary, update its fields to not break object references and step out
            if (!ProviderDict.TryGetValue(providerName, out cachedProvObject))
            {
                ProviderDict.Add(providerName, providerBase);
            }
            else
            {
                // FillFromFriend copies nothing when the runtime types differ, yet the workspace
                // list is still replaced.
                cachedProvObject.FillFromFriend(providerBase);
                cachedProvObject.Workspaces.Clear();
                cachedProvObject.Workspaces.AddRange(providerBase.Workspaces);
                providerBase = cachedProvObject;

            }
            return providerBase;
        }

        /// <summary>
        /// Gets the workspaces from the dictionary or creates new ones.
        /// </summary>
        /// <param name="wspNames">List of ...WSP_NAME</param>
        public List<ICrWorkspace> EnsureWorkspaces(IEnumerable<string> wspNames)
        {
            return wspNames.Select(EnsureWorkspace).ToList();
        }

        public ICrWorkspace EnsureWorkspace(string wspName)
        {
            ICrWorkspace ws;
            //create new workspace if not existent
            if (!WorkspaceDict.TryGetValue(wspName, out ws))
            {
                ws = new CrWorkspace(wspName, Connection);
                WorkspaceDict.Add(wspName, ws);
            }
            return ws;
        }

        /// <summary>
        /// Updates a provider.
        /// </summary>
        /// <param name="newProv">ICrProviderBase object.</param>
        /// <returns>Updated provider object</returns>
        public ICrProviderBase UpdateProvider(ICrProviderBase newProv)
        {
            ICrProviderBase oldProv;

            //check if provider is already in dictionary, if not add it
            if (ProviderDict.TryGetValue(newProv.Name, out oldProv))
            {
                oldProv.FillFromFriend(newProv);
            }
            else
            {
                oldProv = newProv;
                ProviderDict.Add(oldProv.Name, oldProv);
            }
            
            return oldProv;
        }

        public List<ICrProviderBase> UpdateProviders(IEnumerable<ICrProviderBase> newProviders)
        {
            return newProviders.Select(UpdateProvider).ToList();
        }
    }
}
