namespace DrameVel.Cof.ConnectionService.SAPUILandscape.V2
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServerTypeAO {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ModeType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum ServiceType {
        
        /// <remarks/>
        NWBC,
        
        /// <remarks/>
        ByDesign,
        
        /// <remarks/>
        WDA,
        
        /// <remarks/>
        MAP,
        
        /// <remarks/>
        Portal,
        
        /// <remarks/>
        SAPGUI,
        
        /// <remarks/>
        SIDEPANEL,
        
        /// <remarks/>
        URL,
        
        /// <remarks/>
        Search,
        
        /// <remarks/>
        Shortcut,
        
        /// <remarks/>
        Reference,
        
        /// <remarks/>
        ABAPmobile,
        
        /// <remarks/>
        FIORI,
        
        /// <remarks/>
        AO,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum CanvasAppType {
        
        /// <remarks/>
        Empty,
        
        /// <remarks/>
        BrowserBSP,
        
        /// <remarks/>
        BrowserES,
        
        /// <remarks/>
        BrowserServiceMap,
        
        /// <remarks/>
        BrowserTransaction,
        
        /// <remarks/>
        BrowserURL,
        
        /// <remarks/>
        BrowserWebDynpro,
        
        /// <remarks/>
        BrowserWUI,
        
        /// <remarks/>
        SapguiTransaction,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public enum BOOL {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
}
