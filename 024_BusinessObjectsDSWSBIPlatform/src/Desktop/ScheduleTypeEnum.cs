namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public enum ScheduleTypeEnum {
        
        /// <remarks/>
        ONCE,
        
        /// <remarks/>
        HOURLY,
        
        /// <remarks/>
        DAILY,
        
        /// <remarks/>
        WEEKLY,
        
        /// <remarks/>
        MONTHLY,
        
        /// <remarks/>
        NTH_DAY,
        
        /// <remarks/>
        FIRST_MONDAY,
        
        /// <remarks/>
        LAST_DAY,
        
        /// <remarks/>
        CALENDAR,
        
        /// <remarks/>
        CALENDAR_TEMPLATE,
    }
}
