using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// <summary>
    /// Workspace read from a backend connection, with its providers and details.
    /// </summary>
    public interface ICrWorkspace
    {
        /// <summary>
        /// True after base properties have been read.
        /// </summary>
        bool BasePropertiesRead { get; }

        /// <summary>
        /// Time of last change.
        /// </summary>
        DateTime ChangedAt { get; }

        /// <summary>
        /// User who last changed the workspace.
        /// </summary>
        string ChangedBy { get; }

        /// <summary>
        /// The connection this workspace was read from.
        /// </summary>
        CrBwConnection Connection { get; }

        /// <summary>
        /// Detail entries of the workspace.
        /// </summary>
        List<CrWorkspaceDetail> Details { get; }

        /// <summary>
        /// Text describing the workspace.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Returns whether this is the active workspace.
        /// </summary>
        bool IsActive { get; }

        /// <summary>
        /// The workspace name always table namespaced!
        /// Example: There is a UNIVERSE$LOCAL:ZFC_BA_PLAN
        /// and ensures that the name is unique over different namespaces (and different systems).
        /// The user may also change the workspace name before any report is created which places the report in a new namespace and allows a more detailed catalog when publishing and sharing such.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Providers (bics dataaccess model layer)
        /// 
        /// Contents before reading details from the backend:
        /// ┌ CrProviderComposite::getPartProviders():List@CrModelProviderBase
        /// └ CrCrmprOverview::getProviders():Map@CrModelProviderBase
        /// </summary>
        List<ICrProviderBase> Providers { get; }

        /// <summary>
        /// Prefix of the workspace.
        /// </summary>
        string Prefix { get; }

        /// <summary>
        /// Status of the workspace.
        /// </summary>
        string Status { get; }

        /// <summary>
        /// Return a List of all CrProviderLocal containing the dataproviders from all CrProviderCompsotie.
        /// </summary>
        /// <returns></returns>
        List<ICrProviderLocal> GetLocalProviders();

        /// <summary>
        /// Return a List of all CrProviderLocal containing the dataproviders which have a column with the requested name.
        /// </summary>
        /// <returns></returns>
        List<ICrProviderLocal> GetLocalProviders(String infoObjectName);
        
        /// <summary>
        /// Info objects of providers with the given role.
        /// </summary>
        List<ICrInfoObject> GetInfoObjects(CreProviderRole providerRole);

        /// <summary>
        /// Checks a provider name; when the name is rejected, nameProposal gives a suggestion, and
        /// ignoreMessages suppresses messages.
        /// </summary>
        bool CheckName(CrProviderConfig provider, bool ignoreMessages, out string nameProposal);

        /// <summary>
        /// Fill transient workspace properties from a friend of this workspace in another connection or namespace.
        /// </summary>
        /// <param name="friend"></param>
        void FillFromFriend(ICrWorkspace friend);

    }
}
