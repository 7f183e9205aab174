using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Xml;
using System.Security.Permissions;

namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/replication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class Replication : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject {

        public string RemoteManifest;

        public bool CleanupEnabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CleanupEnabledSpecified;

        public BusinessObjects.DSWS.BIPlatform.Desktop.ReplicationCleanupOptions CleanupOptions;

        public ConflictResolutionModeEnum ConflictResolutionMode;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConflictResolutionModeSpecified;

        public bool PushEnabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PushEnabledSpecified;

        public ApplicationRefreshModeEnum ApplicationRefreshMode;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ApplicationRefreshModeSpecified;

        public bool ReplicateRemoteSchedules;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplicateRemoteSchedulesSpecified;

        public bool ReplicateDocumentTemplates;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplicateDocumentTemplatesSpecified;

        public bool ReplicateLocalInstances;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplicateLocalInstancesSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RefreshApplicationCUID", IsNullable = false)]
        public string[] RefreshApplicationObjects;

        public BusinessObjects.DSWS.BIPlatform.Desktop.SchedulingInfo SchedulingInfo;

        public BusinessObjects.DSWS.BIPlatform.Desktop.FileProperties FileProperties;

        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }
}
