namespace BusinessObjects.DSWS.BIPlatform.Desktop
{
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/program")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnvironmentVar
    {
        
        /// <remarks/>
        public string Name;
        
        /// <remarks/>
        public string Value;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BinaryProgram))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScriptProgram))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JavaProgram))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/program")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProgramInterface
    {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/program")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ScriptProgram : ProgramInterface
    {
        
        /// <remarks/>
        public string Args;
        
        /// <remarks/>
        public string WorkingDir;

        /// <remarks/>
        public string UserName;
        
        /// <remarks/>
        public bool PasswordNotEmpty;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordNotEmptySpecified;
        
        /// <remarks/>
        public bool PasswordSet;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordSetSpecified;
        
        /// <remarks/>
        public string Password;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/program")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class JavaProgram : ProgramInterface
    {
        
        /// <remarks/>
        public string Args;
        
        /// <remarks/>
        public string MainClass;
        
        /// <remarks/>
        public string Classpath;
        
        /// <remarks/>
        public string WorkingDir;

        /// <remarks/>
        public string UserName;
        
        /// <remarks/>
        public bool PasswordNotEmpty;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordNotEmptySpecified;
        
        /// <remarks/>
        public bool PasswordSet;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordSetSpecified;
        
        /// <remarks/>
        public string Password;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/program")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BinaryProgram : ProgramInterface
    {
        
        /// <remarks/>
        public string Args;
        
        /// <remarks/>
        public string WorkingDir;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public EnvironmentVar[] EnvironmentVars;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ExternalDependency", IsNullable=false)]
        public string[] ExternalDependencies;

        /// <remarks/>
        public string UserName;
        
        /// <remarks/>
        public bool PasswordNotEmpty;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordNotEmptySpecified;
        
        /// <remarks/>
        public bool PasswordSet;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordSetSpecified;
        
        /// <remarks/>
        public string Password;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/program")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Program : InfoObject
    {
        
        /// <remarks/>
        public SchedulingInfo SchedulingInfo;
        
        /// <remarks/>
        public FileProperties FileProperties;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] CorporateCategories;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] PersonalCategories;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EncyclopediaTopic", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] EncyclopediaTopics;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AnalyticActivity", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] AnalyticActivities;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Application", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] ApplicationsWithDiscussion;
        
        /// <remarks/>
        public string ProcessingProgID;
        
        /// <remarks/>
        public ProgramInterface ProgramInterface;
        
        /// <remarks/>
        public ProgramTypeEnum ProgramType;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProgramTypeSpecified;
        
        /// <remarks/>
        public bool GlobalCredentialsEnabled;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GlobalCredentialsEnabledSpecified;
        
        /// <remarks/>
        public string ViewerURL;

        /// <remarks/>
        public bool JavaImpersonationUsed;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JavaImpersonationUsedSpecified;
        
        /// <remarks/>
        public bool RunJavaAllowed;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RunJavaAllowedSpecified;
        
        /// <remarks/>
        public bool RunBinaryAndScriptAllowed;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RunBinaryAndScriptAllowedSpecified;
        
        /// <remarks/>
        public string UserName;
        
        /// <remarks/>
        public bool PasswordNotEmpty;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordNotEmptySpecified;
        
        /// <remarks/>
        public bool PasswordSet;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordSetSpecified;
        
        /// <remarks/>
        public string Password;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
    }
}
