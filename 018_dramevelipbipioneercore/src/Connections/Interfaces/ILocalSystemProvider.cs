/*
 * Handles locally stored system definitions. SerializeSystems turns systems into a string,
 * SaveToAppData takes a serialized string, GetSystemInfos returns systems, ClearCache drops cached
 * state, and UpdateLocalSystemAsync updates one HTTP system.
 */
using System.Collections.Generic; 
using System.Threading.Tasks;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.Connections.Interfaces
{
    public interface ILocalSystemProvider
    {
        bool SaveToAppData(string serializedSystems);

        List<ISystemInfo> GetSystemInfos();

        void ClearCache();

        Task<bool> UpdateLocalSystemAsync(IHttpSystemInfo httpSystemInfo);

        string SerializeSystems(IEnumerable<ISystemInfo> cloudSystems);
    }
}
