/*
 * Describes one system connection as a cloneable, mostly settable record that can be written to an
 * XmlWriter and read back from an XmlNode, copied from another instance, and linked to other
 * instances through its provider, source and transportation source.
 */
namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;

    using System;
    using System.Xml;

    public interface ISystemInfo : ICloneable, IReadOnlySystem, IBoeObject
    {
        string SystemId { get; set; }

        string Alias { get; }

        string SystemName { get; set; }

        string DisplayName { get; }

        bool IsLocal { get; }

        string Language { get; set; }

        bool IsProvidedBySystemInfoProvider { get; }

        SystemType SystemType { get; }

        bool SsoEnabled { get; set; }

        bool IsBoeDataSource { get; set; }

        string RuntimeId { get; set; }

        string ReentranceTicket { get; set; }

        string ContextId { get; set; }

        string SystemDescription { get; set; }

        bool IsLaunchedFromFile { get; set; }

        bool SupportsPlanning { get; set; }

        string SystemInfoProviderId { get; set; }

        string SystemIdOnSystemInfoProvider { get; set; }

        /// <summary>
        /// Holds the provider as a full ISystemInfo, beside the plain string ids in
        /// SystemInfoProviderId and SystemIdOnSystemInfoProvider.
        /// </summary>
        ISystemInfo SystemInfoProvider { get; set; }

        ISystemInfo Source { get; }

        ISystemInfo TransportationSource { get; set; }

        bool IsTransported { get; }

        void Serialize(XmlWriter writer);

        void Log(string header);

        string GetAlias(string contextId);

        bool Deserialize(XmlNode systemInfoNode);

        void SetSerializedConnectionSecurityState(bool isSecure);

        /// <summary>
        /// overwrite defaults to false and copyNullOrEmptyValue to null, so CopyFrom(source) passes
        /// neither; the nullable flag has a third, unset state.
        /// </summary>
        void CopyFrom(ISystemInfo source, bool overwrite = false, bool? copyNullOrEmptyValue = null);
    }
}
