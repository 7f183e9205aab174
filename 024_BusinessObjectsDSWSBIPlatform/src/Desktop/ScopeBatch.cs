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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/scopebatch")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class ScopeBatchScope {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ScopeBatchScopePrincipal", IsNullable = false)]
        public string[] ScopeBatchScopePrincipals;

        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/scopebatch")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class ScopeBatch : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace = "http://enterprise.businessobjects.com/4.0/infoobject", IsNullable = false)]
        public string[] CorporateCategories;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace = "http://enterprise.businessobjects.com/4.0/infoobject", IsNullable = false)]
        public string[] PersonalCategories;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EncyclopediaTopic", Namespace = "http://enterprise.businessobjects.com/4.0/infoobject", IsNullable = false)]
        public string[] EncyclopediaTopics;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AnalyticActivity", Namespace = "http://enterprise.businessobjects.com/4.0/infoobject", IsNullable = false)]
        public string[] AnalyticActivities;

        public BusinessObjects.DSWS.BIPlatform.Desktop.SchedulingInfo SchedulingInfo;

        public bool IsDynamicRecipientsScopeBatch;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ArtifactCUIDs", IsNullable = false)]
        public string[] ScopeBatchArtifacts;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.ScopeBatchScope[] ScopeBatchScopes;

        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }
}
