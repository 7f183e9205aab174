namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public enum ScheduleOutcomeEnum {
        
        /// <remarks/>
        PENDING,
        
        /// <remarks/>
        SUCCESS,
        
        /// <remarks/>
        FAIL_JOBSERVER_PLUGIN,
        
        /// <remarks/>
        FAIL_JOBSERVER,
        
        /// <remarks/>
        FAIL_SECURITY,
        
        /// <remarks/>
        FAIL_ENDTIME,
        
        /// <remarks/>
        FAIL_SCHEDULE,
        
        /// <remarks/>
        FAIL_JOBSERVER_CHILD,
        
        /// <remarks/>
        FAIL_COMPONENT_FAILED,
        
        /// <remarks/>
        FAIL_OBJECT_PACKAGE_FAILED,
    }
}
