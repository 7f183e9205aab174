namespace dramevel.ip.bi.pioneer.core.launcher
{
    using dramevel.ip.bi.pioneer.common.connectivity;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Parsed contents of a launcher file: query target, connection, variables and options.
    /// </summary>
    public interface ICrLauncherFile
    {
        /// <summary>
        /// Check this before reading PlatformConnectionInfo.
        /// </summary>
        bool HasPlatformConnectionInfo { get; }
        /// <summary>
        /// Check this before reading Variables.
        /// </summary>
        bool HasVariables { get; }
        bool IsDebugMode { get; }
        string QueryName { get; }
        string ServiceName { get; }
        string CdsViewName { get; }
        string QueryViewStateXml { get; }
        bool IsQueryView { get; }
        bool IsCube { get; }
        string Variant { get; }
        bool ForceRefresh { get; }
        /// <summary>
        /// Nullable; null means the file leaves prompting unspecified.
        /// </summary>
        bool? ForcePrompts { get; }
        CoConnectionInfo PlatformConnectionInfo { get; }
        string DocumentName { get; }
        string DocumentLastChangedAt { get; }
        string PlanningEnvironment { get; }
        string PlanningModel { get; }
        /// <summary>
        /// Outer key groups the variables; each inner map holds name/value pairs.
        /// </summary>
        Dictionary<string, Dictionary<string, string>> Variables { get; }
        /// <summary>
        /// When true, DataConnections holds connection overrides.
        /// </summary>
        bool HasRedefinedConnectionInfos { get; }
        ReadOnlyCollection<CrRedefinedConnectionInfo> DataConnections { get; }
        string RriId { get; }

        /// <summary>
        /// sets the id to a UrlConnectionInfo object and if for this Id there is a entry in the cache an artificial UrlConnectionInfo is created instead <br></br>
        /// this is necessary if the system is not known to outside because the public is used instead of the private part of the certificate  
        /// </summary>
        /// <param name="contextId"></param>
        bool SetConnectionContextId(string contextId);
    }
}
