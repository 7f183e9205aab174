/*
 * Base contract for repository requests: each request data object exposes a MetadataDefinition.
 */
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces
{
    public interface IRequestData
    {
        MetadataDefinition MetadataDefinition { get; }
    }
}
