using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// <summary>
    /// ICrModelProviderLocal uniquely identifies a location on an InfoProvider among all workspaces.
    /// 
    /// It provides the client provider properties
    /// (including the local table/view name)
    /// that lead finally to the generation of the query rest call.
    /// 
    /// The list of columns is complete
    /// why we can implement sharable parser API over browser connection cache in the workspace
    /// with the ColumnInfos being read once on demand. 
    /// </summary>
    public interface ICrProviderLocal : ICrProviderBase
    {
        /// <summary>
        /// All columns of the provider, read once on demand.
        /// </summary>
        List<ICrColumnInfo> ColumnInfos { get; }

        /// <summary>
        /// Composite providers this local provider is part of.
        /// </summary>
        List<ICrProviderComposite> CompositeProviders { get; }

        /// <summary>
        /// Tells whether the provider is usable.
        /// </summary>
        bool IsValid();

    }
}
