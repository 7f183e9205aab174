namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/crystalreport")]
    public partial class ReportProcessingInfo : DocumentProcessingInfo {
        public bool ThumbnailEnabled;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThumbnailEnabledSpecified;
        
        public bool HasThumbnail;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasThumbnailSpecified;
        
        public string ThumbnailFilename;
        
        public string LocalFilepath;
        
        public bool RepositoryEnabled;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepositoryEnabledSpecified;
        
        public string Author;
        
        public bool HasDynamicCascadePrompt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasDynamicCascadePromptSpecified;
        
        public bool HasSavedData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasSavedDataSpecified;
        
        public bool KeepSavedData;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeepSavedDataSpecified;
        
        public string Name;
        
        public bool SessionNeedInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SessionNeedInfoSpecified;
        
        public int NumGroups;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumGroupsSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("RepositoryObject", IsNullable=false)]
        public string[] RepositoryObjects;
        
        public bool DependsOnCIV;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependsOnCIVSpecified;
        
        public bool DBLogonNeeded;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DBLogonNeededSpecified;
        
        public int ViewingShareInterval;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewingShareIntervalSpecified;
        
        public bool RowLevelSecurity;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RowLevelSecuritySpecified;
        
        public bool HasDCPProc;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasDCPProcSpecified;
        
        public string RecordFormula;
        
        public string GroupFormula;
        
        public bool ViewingUseReportSharingSettings;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewingUseReportSharingSettingsSpecified;
        
        public string SessionUser;
        
        public bool DependsOnMetadata;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependsOnMetadataSpecified;
        
        public bool UsesFileDb;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsesFileDbSpecified;
        
        public bool ViewingShareHitDBOnRefresh;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewingShareHitDBOnRefreshSpecified;
        
        public bool ViewingShareReport;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewingShareReportSpecified;
        
        public ServerGroupChoiceEnum ViewingServerGroupChoice;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewingServerGroupChoiceSpecified;
        
        public string ViewingServerGroup;
        
        public ServerGroupChoiceEnum ViewingServerGroupChoice2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewingServerGroupChoice2Specified;
        
        public string ViewingServerGroup2;
        
        public bool UseOldPromptStyle;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseOldPromptStyleSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Hyperlink", IsNullable=false)]
        public ReportHyperlink[] Hyperlinks;
        
        public CrystalReportFormatOptions ReportFormatOptions;
        
        public ReportAlerts Alerts;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UniverseInfo", IsNullable=false)]
        public string[] UniversesInfo;
        
        public CrystalReportPrinterOptions ReportPrinterOptions;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameters", IsNullable=false)]
        public ReportParameter[] ReportParameters;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ReportLogon[] ReportLogons;
        
        public string ModifyFormula;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ProcessingExtensions", IsNullable=false)]
        public ProcessingExtension[] ProcessingSecurityExtensions;

        public string SAPQueryList;

        public bool SAPLocChild;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SAPLocChildSpecified;

        public string SAPLocOriginalLocale;

        public string SAPPreferredViewingLocale;

        public string SAPReportId;

        public string SAPLocParent;

        public LocalizedProperties SAPLocNames;

        public string SAPReportVersion;

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string defaultValue;
        
        public ReportProcessingInfo() {
            this.defaultValue = "";
        }
    }
}
