/*
 * Enumerates pairs of a string key and an AccessLevels value, and answers HasAccess for a given
 * user id and level.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces
{
    public interface IUserAccessInfo : IEnumerable<KeyValuePair<string, AccessLevels>>
    {
        bool HasAccess(string userId, AccessLevels level);
    }
}
