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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/secwindowsnt")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class secWindowsNT : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject {

        public string MappingGroups;

        public bool CreateNamedUsers;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateNamedUsersSpecified;

        public bool SSOEnabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SSOEnabledSpecified;

        public bool AliasAutocreate;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AliasAutocreateSpecified;

        public int Availability;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvailabilitySpecified;

        public bool AliasAutoAdd;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AliasAutoAddSpecified;

        public bool ImportUsers;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImportUsersSpecified;

        public string DefaultDomain;

        public bool PluginAuditModifications;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PluginAuditModificationsSpecified;

        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }
}
