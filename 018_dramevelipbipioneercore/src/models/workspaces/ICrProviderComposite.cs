/*
 * A provider made of local part providers, listed in PartProviders. Each local part in turn lists
 * its composite providers.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    public interface ICrProviderComposite : ICrProviderBase
    {
        /// <summary>List of parts.</summary>
        List<ICrProviderLocal> PartProviders { get; }
    }
}
