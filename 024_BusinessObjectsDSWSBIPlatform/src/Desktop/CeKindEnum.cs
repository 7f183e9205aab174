namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
    public enum CeKindEnum {
        
        /// <remarks/>
        Connection,
        
        /// <remarks/>
        Event,
        
        /// <remarks/>
        Excel,
        
        /// <remarks/>
        FavoritesFolder,
        
        /// <remarks/>
        Folder,
        
        /// <remarks/>
        LicenseKey,
        
        /// <remarks/>
        Pdf,
        
        /// <remarks/>
        CrystalReport,
        
        /// <remarks/>
        Rtf,
        
        /// <remarks/>
        Server,
        
        /// <remarks/>
        ServerGroup,
        
        /// <remarks/>
        Shortcut,
        
        /// <remarks/>
        Txt,
        
        /// <remarks/>
        User,
        
        /// <remarks/>
        UserGroup,
        
        /// <remarks/>
        Word,
        
        /// <remarks/>
        ObjectPackage,
        
        /// <remarks/>
        Calendar,
        
        /// <remarks/>
        Powerpoint,
        
        /// <remarks/>
        Hyperlink,
        
        /// <remarks/>
        Program,
        
        /// <remarks/>
        InfoView,
        
        /// <remarks/>
        AppFoundation,
        
        /// <remarks/>
        Designer,
        
        /// <remarks/>
        WebIntelligence,
        
        /// <remarks/>
        Category,
        
        /// <remarks/>
        PersonalCategory,
        
        /// <remarks/>
        Overload,
        
        /// <remarks/>
        Webi,
        
        /// <remarks/>
        ReportConvTool,
        
        /// <remarks/>
        Flash,
        
        /// <remarks/>
        FullClient,
        
        /// <remarks/>
        FullClientAddin,
        
        /// <remarks/>
        FullClientTemplate,
        
        /// <remarks/>
        Universe,
        
        /// <remarks/>
        StrategyBuilder,
        
        /// <remarks/>
        Inbox,
        
        /// <remarks/>
        Analytic,
        
        /// <remarks/>
        Analysis,
        
        /// <remarks/>
        MyInfoView,
        
        /// <remarks/>
        Destination,
        
        /// <remarks/>
        AFDashboardPage,
        
        /// <remarks/>
        CMC,
        
        /// <remarks/>
        Discussions,
        
        /// <remarks/>
        secEnterprise,
        
        /// <remarks/>
        secLDAP,
        
        /// <remarks/>
        secWindowsNT,
        
        /// <remarks/>
        secWinAD,
        
        /// <remarks/>
        DiskUnmanaged,
        
        /// <remarks/>
        Ftp,
        
        /// <remarks/>
        Smtp,
        
        /// <remarks/>
        Managed,
        
        /// <remarks/>
        Publication,
        
        /// <remarks/>
        Profile,
        
        /// <remarks/>
        Encyclopedia,
        
        /// <remarks/>
        Xcelsius,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Webi.SharedObject")]
        WebiSharedObject,
    }
}
