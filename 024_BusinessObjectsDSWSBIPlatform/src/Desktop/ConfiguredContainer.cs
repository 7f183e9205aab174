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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/server")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class ConfiguredContainer {

        public BusinessObjects.DSWS.BIPlatform.Desktop.Exec Exec;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("LocalFile", IsNullable = false)]
        public string[] LocalFiles;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.ConfigProp[] ConfigProps;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AuditEventID", IsNullable = false)]
        public int[] EnabledAuditEvents;

        public bool UseDefaultVals;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseDefaultValsSpecified;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/server")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class Exec {

        public string FilePath;

        public string WorkingDir;

        public string ExecFlags;

        public string Args;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EnvVar", IsNullable = false)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.NameValuePair[] EnvVars;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EnvDeleteVar", IsNullable = false)]
        public string[] EnvDeleteVars;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/server")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class NameValuePair {

        public string NVPName;

        public string NVPValue;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/server")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class ConfigProp {

        public BusinessObjects.DSWS.BIPlatform.Desktop.VoidProperty Value;

        public BusinessObjects.DSWS.BIPlatform.Desktop.VoidProperty DefaultValue;

        public bool Final;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinalSpecified;

        public string Name;

        public bool Overridden;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverriddenSpecified;

        public BusinessObjects.DSWS.BIPlatform.Desktop.ConfigPropErrorDesc ErrorDescription;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ValidVal", IsNullable = false)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.VoidProperty[] ValidValues;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.ValidRange[] ValidRanges;

        public bool Restart;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RestartSpecified;

        public int Order;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderSpecified;

        public int Group;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupSpecified;

        public int ConstructorArgIndex;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstructorArgIndexSpecified;

        public bool Persists;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersistsSpecified;

        public BusinessObjects.DSWS.BIPlatform.Desktop.LocalizedProperties MLDisplayNames;

        public BusinessObjects.DSWS.BIPlatform.Desktop.LocalizedProperties MLDescriptions;

        public bool Defaultable;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultableSpecified;

        public bool AcceptValue;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AcceptValueSpecified;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/server")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class DeploymentDescriptor : BusinessObjects.DSWS.BIPlatform.Desktop.VoidProperty {
    }
}
