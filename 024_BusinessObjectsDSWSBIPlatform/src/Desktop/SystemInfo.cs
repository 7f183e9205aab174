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
    public class SystemInfo {

        public bool CanUseThirdPartyAuthentication;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanUseThirdPartyAuthenticationSpecified;

        public bool CanSetLimits;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanSetLimitsSpecified;

        public bool CanUseServerGroups;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanUseServerGroupsSpecified;

        public bool EnableInteractiveReporting;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableInteractiveReportingSpecified;

        public bool EnableWebIntelligence;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableWebIntelligenceSpecified;

        public bool EnableDashboardManager;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableDashboardManagerSpecified;

        public bool CanCreateGroups;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanCreateGroupsSpecified;

        public bool CanUseMetadata;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanUseMetadataSpecified;

        public bool EnableSPC;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableSPCSpecified;

        public bool EnableMyInfoViewDashboard;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableMyInfoViewDashboardSpecified;

        public bool RasKeycodePresent;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RasKeycodePresentSpecified;

        public bool EnablePIKs;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnablePIKsSpecified;

        public bool CanCreateUsers;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanCreateUsersSpecified;

        public bool CanUseProgramObjects;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanUseProgramObjectsSpecified;

        public bool EnableSchedule;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableScheduleSpecified;

        public bool IsEvaluationProduct;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEvaluationProductSpecified;

        public bool EnablePortal;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnablePortalSpecified;

        public bool CanUseClustering;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanUseClusteringSpecified;

        public bool OEMKeycodePresent;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OEMKeycodePresentSpecified;

        public bool CanPrintReports;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanPrintReportsSpecified;

        public bool ProKeycodePresent;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProKeycodePresentSpecified;

        public bool CanScheduleToDestination;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanScheduleToDestinationSpecified;

        public int ProductDescription;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProductDescriptionSpecified;

        public bool EnablePerformanceManager;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnablePerformanceManagerSpecified;

        public bool EnableSETs;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableSETsSpecified;

        public bool CanUseProcessingExtensions;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanUseProcessingExtensionsSpecified;

        public bool EnableLiveOffice;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableLiveOfficeSpecified;

        public bool PremiumKeycodePresent;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PremiumKeycodePresentSpecified;

        public bool EnableBCAP;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableBCAPSpecified;

        public bool CanUseFullClient;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanUseFullClientSpecified;

        public bool CanCreateNewUsers;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanCreateNewUsersSpecified;

        public bool EnablePrediction;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnablePredictionSpecified;

        public bool CanUseNotification;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanUseNotificationSpecified;

        public bool CanUseEvents;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CanUseEventsSpecified;

        public bool StandardKeycodePresent;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StandardKeycodePresentSpecified;

        public bool IsValidProduct;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsValidProductSpecified;

        public bool EnableAuditing;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableAuditingSpecified;

        public bool EnablePublishCrystalReport;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnablePublishCrystalReportSpecified;

        public bool EnablePublishCrystalAnalysis;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnablePublishCrystalAnalysisSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool import;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importSpecified;

        public SystemInfo() {
            this.import = false;
        }
    }
}
