using System;
using System.Collections.Generic;

namespace DrameVel.Cof.Core.Interfaces
{
    /// <summary>
    /// Remote Storage Info
    /// </summary>
    public interface IRemoteStorageInfo
    {

        /// <summary>
        /// Gets the Remote Path
        /// </summary>
        string RemotePath { get; }

        /// <summary>
        /// Gets the LocalPath
        /// </summary>
        string LocalPath { get; }

        /// <summary>
        /// Gets the User
        /// </summary>
        string User { get; }

        /// <summary>
        /// Gets the flag that determines whether this instance contains backup configuration values from a COF business version.
        /// </summary>
        bool IsBusinessVersion { get; }

        /// <summary>
        /// Methods checks whether the given Uri ist matching this path.
        /// </summary>
        /// <param name="remotePath">path</param>
        /// <returns>true, if matching</returns>
        bool IsMatchingPath(Uri remotePath);
    }

    /// <summary>
    /// allow the core to retrieve remote storage infos which are slightly different and generally not hold 
    /// in the main configuration settings object. This includes the reading of viewpermissions too.
    /// </summary>
    public interface IRemoteStorageInfoProvider
    {   

        /// <summary>
        /// Gets the StorageInfos 
        /// </summary>
        IEnumerable<IRemoteStorageInfo> StorageInfos { get; }
    }
}
