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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://enterprise.businessobjects.com/4.0/replication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class ReplicationCleanupOptions {

        public string NextStartCuid;

        public int MaxCuidsReturned;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxCuidsReturnedSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool processingProp;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool processingPropSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID;

        public ReplicationCleanupOptions() {
            this.processingProp = true;
            this.nameID = "SI_CLEANUP_OPTIONS";
        }
    }
}
