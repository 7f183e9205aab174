using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Xml;
using System.Security.Permissions;

namespace BusinessObjects.DSWS.BIPlatform.Auth {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/secldap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class secLDAP : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject {

        public string HostAndPort;

        public string UserObjectClass;

        public string MappedGroups;

        public bool CreateNamedUsers;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateNamedUsersSpecified;

        public bool SSOEnabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SSOEnabledSpecified;

        public bool AliasAutoCreate;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AliasAutoCreateSpecified;

        public int Version;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VersionSpecified;

        public int Availability;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvailabilitySpecified;

        public string StaticGroupObjectClass;

        public string GroupMemberUrlAttribute;

        public string KeyDBPath;

        public LDAP_SSOVendorEnum SSOVendor;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SSOVendorSpecified;

        public bool AliasAutoAdd;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AliasAutoAddSpecified;

        public int MaxEntriesPerOrQuery;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxEntriesPerOrQuerySpecified;

        public bool ImportUsers;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImportUsersSpecified;

        public string DefaultGroupSearchAttribute;

        public string BaseDN;

        public string DefaultUserSearchAttribute;

        public string UserDescriptionAttribute;

        public string CertificateDBPath;

        public string SSOAgent;

        public string GroupDescriptionAttribute;

        public AuthTypeEnum AuthType;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthTypeSpecified;

        public string SecurityModuleDatabasePath;

        public string GroupMemberAttribute;

        public string ReferralDN;

        public string ObjectClassAttribute;

        public LDAP_SSOAccessModeEnum SSOAccessMode;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SSOAccessModeSpecified;

        public string SSOServersAndPorts;

        public string DynamicGroupObjectClass;

        public string ServerAdminDN;

        public string UserNameAttribute;

        public string UserFullNameAttribute;

        public string UserEmailAttribute;

        public bool AttributeImportingEnabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AttributeImportingEnabledSpecified;

        public int AttributeImportingPriority;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AttributeImportingPrioritySpecified;

        public int MaxReferralHops;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxReferralHopsSpecified;

        public string ClientCertificateNickName;

        public ServerSSLStrengthEnum ServerAuthStrength;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServerAuthStrengthSpecified;

        public bool PluginAuditModifications;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PluginAuditModificationsSpecified;

        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }
}
