using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// <summary>
    /// ICrProviderBase declares cross-layer properties of a Designer provider compound.
    /// The data providers of the workspace model and derived containers mirror this concept and provide a unified API.
    /// </summary>
    public interface ICrProviderBase
    {
        /// <summary>
        /// Text describing the provider.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Returns if this provider is a local provider.
        /// that is, a local table/view or local part of a comp. prov.
        /// </summary>
        bool IsLocal { get; }

        /// <summary>
        /// Name of the provider.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Name of the underlying object.
        /// </summary>
        string ObjectName { get; }

        /// <summary>Role of provider within workspace.</summary>
        CreProviderRole Role { get; }

        /// <summary>
        /// Object type of the provider.
        /// </summary>
        string TlogoType { get; }

        /// <summary>Provider contains/offers columns of possibly many workspaces.</summary>
        List<ICrWorkspace> Workspaces { get; }

        /// <summary>
        /// True after details have been loaded; FillDetails with NO uses cached values only.
        /// </summary>
        bool AreDetailsAlreadyRead { get; }

        /// <summary>Load details from backend.</summary>
        /// <param name="iReadMode"></param>
        void FillDetails(CreReadFromServer iReadMode = CreReadFromServer.YES);

        /// <summary>
        /// Fill local provider from friend provider.
        /// </summary>
        /// <param name="iFriend">A provider in another workspace than this one with the same name maybe.</param>
        void FillFromFriend(ICrProviderBase iFriend);

    }
}
