using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.Connections.Interfaces
{
    /// <summary>
    /// Manages stored cloud systems, filtered by type parameter.
    /// </summary>
    public interface ICloudDataSourceHelper
    {
        /// <summary>
        /// Gets all CloudSystems of the specified Type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns>Returns the CloudSystems of the T-Type.</returns>
        List<ISystemInfo> GetCloudSystems<T>();

        /// <summary>
        /// Adds another cloudSystem to the existing ones.
        /// </summary>
        /// <typeparam name="T"><see cref="ICloudDataSourceHelper"/></typeparam>
        /// <param name="cloudSystemInfo">Is the cloudSystem to add.</param>
        /// <returns>Returns true, if the cloudSystem was successfully added.</returns>
        bool AddConnection<T>(T cloudSystemInfo) where T : ICloudSystemInfo;

        /// <summary>
        /// Deletes a specific cloudSystem
        /// </summary>
        /// <typeparam name="T"><see cref="ICloudDataSourceHelper"/></typeparam>
        /// <param name="cloudSystemInfo">Is the cloudSystem to delete.</param>
        /// <returns>Returns true, if the cloudSystem was successfully deleted.</returns>
        bool DeleteConnection<T>(T cloudSystemInfo) where T : ICloudSystemInfo;

        /// <summary>
        /// Edits a specific HttpSystemInfo
        /// </summary>
        /// <typeparam name="T"><see cref="ICloudDataSourceHelper"/></typeparam>
        /// <param name="newHttpSystemInfo">The edited HttpSystemInfo</param>
        /// <param name="oldHttpSystemInfo">The original HttpSystemInfo</param>
        /// <returns>Returns true, if the edit was successful</returns>
        bool EditConnection<T>(T newHttpSystemInfo, T oldHttpSystemInfo) where T : IHttpSystemInfo;
    }
}
