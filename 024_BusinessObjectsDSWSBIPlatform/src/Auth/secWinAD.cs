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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/secwinad")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class secWinAD : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject {

        public string SSOProviderType;

        public string MappingGroups;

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

        public bool CacheSecurityContext;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CacheSecurityContextSpecified;

        public int Availability;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvailabilitySpecified;

        public string ServicePrincipalName;

        public bool AliasAutoAdd;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AliasAutoAddSpecified;

        public bool ImportUsers;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImportUsersSpecified;

        public bool KerberosEnabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KerberosEnabledSpecified;

        public string DefaultDomain;

        public string AdminName;

        public bool PluginAuditModifications;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PluginAuditModificationsSpecified;

        public WinAD_SSOVendorEnum SSOVendor;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SSOVendorSpecified;

        public string SSOAgent;

        public WinAD_SSOAccessModeEnum SSOAccessMode;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SSOAccessModeSpecified;

        public string SSOServersAndPorts;

        public bool AttributeImportingEnabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AttributeImportingEnabledSpecified;

        public int AttributeImportingPriority;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AttributeImportingPrioritySpecified;

        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }
}
