namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/hyperlink")]
    public class Hyperlink : InfoObject {
        
        private SchedulingInfo schedulingInfoField;
        
        private string hyperlinkStringField;
        
        private string viewerUrlField;

        private string[] corporateCategoriesField;

        private string[] personalCategoriesField;

        private string[] encyclopediaTopicsField;

        private string[] analyticActivitiesField;

        private CustomProperties customPropertiesField;

        private string[] applicationsWithDiscussionField;
        
        /// <remarks/>
        public SchedulingInfo SchedulingInfo {
            get {
                return this.schedulingInfoField;
            }
            set {
                this.schedulingInfoField = value;
            }
        }
        
        /// <remarks/>
        public string HyperlinkString {
            get {
                return this.hyperlinkStringField;
            }
            set {
                this.hyperlinkStringField = value;
            }
        }
        
        /// <remarks/>
        public string ViewerUrl {
            get {
                return this.viewerUrlField;
            }
            set {
                this.viewerUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] CorporateCategories {
            get {
                return this.corporateCategoriesField;
            }
            set {
                this.corporateCategoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] PersonalCategories {
            get {
                return this.personalCategoriesField;
            }
            set {
                this.personalCategoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EncyclopediaTopic", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] EncyclopediaTopics {
            get {
                return this.encyclopediaTopicsField;
            }
            set {
                this.encyclopediaTopicsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AnalyticActivity", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] AnalyticActivities {
            get {
                return this.analyticActivitiesField;
            }
            set {
                this.analyticActivitiesField = value;
            }
        }
        
        /// <remarks/>
        public CustomProperties CustomProperties {
            get {
                return this.customPropertiesField;
            }
            set {
                this.customPropertiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Application", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] ApplicationsWithDiscussion {
            get {
                return this.applicationsWithDiscussionField;
            }
            set {
                this.applicationsWithDiscussionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/inbox")]
    public class Inbox : InfoObject {
        
        private CustomProperties customPropertiesField;
        
        /// <remarks/>
        public CustomProperties CustomProperties {
            get {
                return this.customPropertiesField;
            }
            set {
                this.customPropertiesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomProperties {
        
        private object[] itemsField;
        
        private string nameIDField;
        
        private bool processingPropField;
        
        public CustomProperties() {
            this.processingPropField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CustomRelation", typeof(CustomRelation))]
        [System.Xml.Serialization.XmlElementAttribute("Date", typeof(CustomPropertiesDate))]
        [System.Xml.Serialization.XmlElementAttribute("Double", typeof(CustomPropertiesDouble))]
        [System.Xml.Serialization.XmlElementAttribute("Bool", typeof(CustomPropertiesBool))]
        [System.Xml.Serialization.XmlElementAttribute("String", typeof(CustomPropertiesString))]
        [System.Xml.Serialization.XmlElementAttribute("Integer", typeof(CustomPropertiesInteger))]
        [System.Xml.Serialization.XmlElementAttribute("Bag", typeof(CustomProperties))]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool processingProp {
            get {
                return this.processingPropField;
            }
            set {
                this.processingPropField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomPropertiesBool {
        
        private string nameIDField;
        
        private bool processingPropField;
        
        private bool valueField;
        
        public CustomPropertiesBool() {
            this.processingPropField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool processingProp {
            get {
                return this.processingPropField;
            }
            set {
                this.processingPropField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public bool Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomRelation {
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Item", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("AttributedItem", typeof(AttributedItem))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class AttributedItem {
        
        private string idField;
        
        private CustomBag attributesField;
        
        /// <remarks/>
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public CustomBag Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomBag {
        
        private object[] itemsField;
        
        private bool processingPropField;
        
        private string nameIDField;
        
        public CustomBag() {
            this.processingPropField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Integer", typeof(CustomBagInteger))]
        [System.Xml.Serialization.XmlElementAttribute("String", typeof(CustomBagString))]
        [System.Xml.Serialization.XmlElementAttribute("Date", typeof(CustomBagDate))]
        [System.Xml.Serialization.XmlElementAttribute("Bool", typeof(CustomBagBool))]
        [System.Xml.Serialization.XmlElementAttribute("Double", typeof(CustomBagDouble))]
        [System.Xml.Serialization.XmlElementAttribute("Bag", typeof(CustomBagBag))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool processingProp {
            get {
                return this.processingPropField;
            }
            set {
                this.processingPropField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomBagBag : CustomBag {
        
        private string nameID1Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID1 {
            get {
                return this.nameID1Field;
            }
            set {
                this.nameID1Field = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomBagBool {
        
        private string nameIDField;
        
        private bool valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public bool Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomBagDate {
        
        private System.DateTime valueField;
        
        private string nameIDField;
        
        /// <remarks/>
        public System.DateTime Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomBagDouble {
        
        private string nameIDField;
        
        private double valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public double Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomBagInteger {
        
        private string nameIDField;
        
        private int valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public int Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomBagString {
        
        private string nameIDField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomPropertiesDate {
        
        private System.DateTime valueField;
        
        private string nameIDField;
        
        private bool processingPropField;
        
        public CustomPropertiesDate() {
            this.processingPropField = false;
        }
        
        /// <remarks/>
        public System.DateTime Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool processingProp {
            get {
                return this.processingPropField;
            }
            set {
                this.processingPropField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomPropertiesDouble {
        
        private string nameIDField;
        
        private bool processingPropField;
        
        private double valueField;
        
        public CustomPropertiesDouble() {
            this.processingPropField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool processingProp {
            get {
                return this.processingPropField;
            }
            set {
                this.processingPropField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public double Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomPropertiesInteger {
        
        private string nameIDField;
        
        private bool processingPropField;
        
        private int valueField;
        
        public CustomPropertiesInteger() {
            this.processingPropField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool processingProp {
            get {
                return this.processingPropField;
            }
            set {
                this.processingPropField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public int Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CustomPropertiesString {
        
        private string nameIDField;
        
        private bool processingPropField;
        
        private string valueField;
        
        public CustomPropertiesString() {
            this.processingPropField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool processingProp {
            get {
                return this.processingPropField;
            }
            set {
                this.processingPropField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class FormatInfo {
        
        private string formatField;
        
        private string documentKindField;
        
        private CustomProperties[] bagField;
        
        /// <remarks/>
        public string Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        /// <remarks/>
        public string DocumentKind {
            get {
                return this.documentKindField;
            }
            set {
                this.documentKindField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Bag")]
        public CustomProperties[] Bag {
            get {
                return this.bagField;
            }
            set {
                this.bagField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeploymentDescriptor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConfigPropDefaultValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConfigPropValue))]
    public class VoidProperty {
        
        private object itemField;
        
        private int flagsField;
        
        private string nameIDField;
        
        private bool importField;
        
        private bool exportField;
        
        private bool exportToWSField;
        
        private bool suppressIfReadOnlyField;
        
        private bool requiredDependencyField;
        
        private bool processingPropField;
        
        private string substTypeEnumField;
        
        private string useBaseTypeFromField;
        
        private string substTypeGetMethodField;
        
        private bool base64encodedField;
        
        private string getMethodJField;
        
        private string getMethodJParameterPropField;
        
        private string getMethodJSessionParamField;
        
        private string setMethodJField;
        
        private int setMethodJNthParameterField;
        
        private string useParameterField;
        
        private string defaultValueField;
        
        private bool ignorePropertyNotFoundField;
        
        private string allowZeroCuidField;
        
        private string useExpansionField;
        
        public VoidProperty() {
            this.flagsField = 0;
            this.importField = true;
            this.exportField = true;
            this.exportToWSField = true;
            this.suppressIfReadOnlyField = false;
            this.requiredDependencyField = false;
            this.processingPropField = false;
            this.base64encodedField = false;
            this.setMethodJNthParameterField = -1;
            this.ignorePropertyNotFoundField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Integer", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("Double", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("String", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Date", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlElementAttribute("Bag", typeof(CustomBag))]
        [System.Xml.Serialization.XmlElementAttribute("Bool", typeof(bool))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool import {
            get {
                return this.importField;
            }
            set {
                this.importField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool export {
            get {
                return this.exportField;
            }
            set {
                this.exportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exportToWS {
            get {
                return this.exportToWSField;
            }
            set {
                this.exportToWSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool suppressIfReadOnly {
            get {
                return this.suppressIfReadOnlyField;
            }
            set {
                this.suppressIfReadOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool requiredDependency {
            get {
                return this.requiredDependencyField;
            }
            set {
                this.requiredDependencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool processingProp {
            get {
                return this.processingPropField;
            }
            set {
                this.processingPropField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string substTypeEnum {
            get {
                return this.substTypeEnumField;
            }
            set {
                this.substTypeEnumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string useBaseTypeFrom {
            get {
                return this.useBaseTypeFromField;
            }
            set {
                this.useBaseTypeFromField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string substTypeGetMethod {
            get {
                return this.substTypeGetMethodField;
            }
            set {
                this.substTypeGetMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool base64encoded {
            get {
                return this.base64encodedField;
            }
            set {
                this.base64encodedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string getMethodJ {
            get {
                return this.getMethodJField;
            }
            set {
                this.getMethodJField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string getMethodJParameterProp {
            get {
                return this.getMethodJParameterPropField;
            }
            set {
                this.getMethodJParameterPropField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string getMethodJSessionParam {
            get {
                return this.getMethodJSessionParamField;
            }
            set {
                this.getMethodJSessionParamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string setMethodJ {
            get {
                return this.setMethodJField;
            }
            set {
                this.setMethodJField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public int setMethodJNthParameter {
            get {
                return this.setMethodJNthParameterField;
            }
            set {
                this.setMethodJNthParameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string useParameter {
            get {
                return this.useParameterField;
            }
            set {
                this.useParameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string defaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ignorePropertyNotFound {
            get {
                return this.ignorePropertyNotFoundField;
            }
            set {
                this.ignorePropertyNotFoundField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string allowZeroCuid {
            get {
                return this.allowZeroCuidField;
            }
            set {
                this.allowZeroCuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string useExpansion {
            get {
                return this.useExpansionField;
            }
            set {
                this.useExpansionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Custom.MLDescriptions1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConfigPropMLDisplayNames))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MLDescriptions))]
    public class LocalizedProperties {
        
        private string dEField;
        
        private string eNField;
        
        private string eSField;
        
        private string fRField;
        
        private string iTField;
        
        private string jAField;
        
        private string kOField;
        
        private string nLField;
        
        private string pTField;
        
        private string sVField;
        
        private string zHField;
        
        private LocalizedPropertiesCustomLocale[] customLocaleField;
        
        /// <remarks/>
        public string DE {
            get {
                return this.dEField;
            }
            set {
                this.dEField = value;
            }
        }
        
        /// <remarks/>
        public string EN {
            get {
                return this.eNField;
            }
            set {
                this.eNField = value;
            }
        }
        
        /// <remarks/>
        public string ES {
            get {
                return this.eSField;
            }
            set {
                this.eSField = value;
            }
        }
        
        /// <remarks/>
        public string FR {
            get {
                return this.fRField;
            }
            set {
                this.fRField = value;
            }
        }
        
        /// <remarks/>
        public string IT {
            get {
                return this.iTField;
            }
            set {
                this.iTField = value;
            }
        }
        
        /// <remarks/>
        public string JA {
            get {
                return this.jAField;
            }
            set {
                this.jAField = value;
            }
        }
        
        /// <remarks/>
        public string KO {
            get {
                return this.kOField;
            }
            set {
                this.kOField = value;
            }
        }
        
        /// <remarks/>
        public string NL {
            get {
                return this.nLField;
            }
            set {
                this.nLField = value;
            }
        }
        
        /// <remarks/>
        public string PT {
            get {
                return this.pTField;
            }
            set {
                this.pTField = value;
            }
        }
        
        /// <remarks/>
        public string SV {
            get {
                return this.sVField;
            }
            set {
                this.sVField = value;
            }
        }
        
        /// <remarks/>
        public string ZH {
            get {
                return this.zHField;
            }
            set {
                this.zHField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CustomLocale")]
        public LocalizedPropertiesCustomLocale[] CustomLocale {
            get {
                return this.customLocaleField;
            }
            set {
                this.customLocaleField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class LocalizedPropertiesCustomLocale {
        
        private string nameIDField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class PathFolder {

        private int objectTypeField;

        private bool objectTypeFieldSpecified;

        private string nameField;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        public int ObjectType {
            get {
                return this.objectTypeField;
            }
            set {
                this.objectTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObjectTypeSpecified {
            get {
                return this.objectTypeFieldSpecified;
            }
            set {
                this.objectTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class Path {
        
        private PathFolder[] pathFolderField;
        
        private System.Xml.XmlElement[] anyField;
        
        private bool importField;
        
        private bool importFieldSpecified;
        
        public Path() {
            this.importField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PathFolder")]
        public PathFolder[] PathFolder {
            get {
                return this.pathFolderField;
            }
            set {
                this.pathFolderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool import {
            get {
                return this.importField;
            }
            set {
                this.importField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importSpecified {
            get {
                return this.importFieldSpecified;
            }
            set {
                this.importFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class FileProperties {
        
        private File[] filesField;
        
        private string processingFilesField;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public File[] Files {
            get {
                return this.filesField;
            }
            set {
                this.filesField = value;
            }
        }
        
        /// <remarks/>
        public string ProcessingFiles {
            get {
                return this.processingFilesField;
            }
            set {
                this.processingFilesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class File {
        
        private string nameField;
        
        private long sizeField;
        
        private bool sizeFieldSpecified;
        
        private string cipherField;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public long Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Cipher {
            get {
                return this.cipherField;
            }
            set {
                this.cipherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class Notifications {
        
        private AuditOnResultEnum auditOptionsField;
        
        private bool auditOptionsFieldSpecified;
        
        private Destination[] destinationsOnFailureField;
        
        private Destination[] destinationsOnSuccessField;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        public AuditOnResultEnum AuditOptions {
            get {
                return this.auditOptionsField;
            }
            set {
                this.auditOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuditOptionsSpecified {
            get {
                return this.auditOptionsFieldSpecified;
            }
            set {
                this.auditOptionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DestinationOnFailure", IsNullable=false)]
        public Destination[] DestinationsOnFailure {
            get {
                return this.destinationsOnFailureField;
            }
            set {
                this.destinationsOnFailureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DestinationOnSuccess", IsNullable=false)]
        public Destination[] DestinationsOnSuccess {
            get {
                return this.destinationsOnSuccessField;
            }
            set {
                this.destinationsOnSuccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class Destination {
        
        private DestinationFormat[] destinationFormatsField;
        
        private DestinationPluginFormat[] destinationPluginFormatsField;
        
        private DestinationStaticDocument[] destinationStaticDocumentsField;
        
        private DestinationScheduleOptions destinationScheduleOptionsField;
        
        private string nameField;
        
        private bool deliverPerUserField;
        
        private bool deliverPerUserFieldSpecified;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DestinationFormat[] DestinationFormats {
            get {
                return this.destinationFormatsField;
            }
            set {
                this.destinationFormatsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DestinationPluginFormat[] DestinationPluginFormats {
            get {
                return this.destinationPluginFormatsField;
            }
            set {
                this.destinationPluginFormatsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DestinationStaticDocument[] DestinationStaticDocuments {
            get {
                return this.destinationStaticDocumentsField;
            }
            set {
                this.destinationStaticDocumentsField = value;
            }
        }
        
        /// <remarks/>
        public DestinationScheduleOptions DestinationScheduleOptions {
            get {
                return this.destinationScheduleOptionsField;
            }
            set {
                this.destinationScheduleOptionsField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool DeliverPerUser {
            get {
                return this.deliverPerUserField;
            }
            set {
                this.deliverPerUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeliverPerUserSpecified {
            get {
                return this.deliverPerUserFieldSpecified;
            }
            set {
                this.deliverPerUserFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class DestinationFormat {
        
        private string sourceDocumentCUIDField;
        
        private FormatInfo[] formatInfosField;
        
        /// <remarks/>
        public string SourceDocumentCUID {
            get {
                return this.sourceDocumentCUIDField;
            }
            set {
                this.sourceDocumentCUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public FormatInfo[] FormatInfos {
            get {
                return this.formatInfosField;
            }
            set {
                this.formatInfosField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class DestinationPluginFormat {
        
        private string formatNameField;
        
        private DistributionModeEnum distributionModeField;
        
        private bool distributionModeFieldSpecified;
        
        /// <remarks/>
        public string FormatName {
            get {
                return this.formatNameField;
            }
            set {
                this.formatNameField = value;
            }
        }
        
        /// <remarks/>
        public DistributionModeEnum DistributionMode {
            get {
                return this.distributionModeField;
            }
            set {
                this.distributionModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistributionModeSpecified {
            get {
                return this.distributionModeFieldSpecified;
            }
            set {
                this.distributionModeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class DestinationStaticDocument {
        
        private string cUIDField;
        
        /// <remarks/>
        public string CUID {
            get {
                return this.cUIDField;
            }
            set {
                this.cUIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class AlertDestination {
        
        private DestinationScheduleOptions destinationScheduleOptionsField;
        
        private string nameField;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        public DestinationScheduleOptions DestinationScheduleOptions {
            get {
                return this.destinationScheduleOptionsField;
            }
            set {
                this.destinationScheduleOptionsField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class CalendarDay {
        
        private WeekNumberEnum weekNumberField;
        
        private bool weekNumberFieldSpecified;
        
        private int dayOfWeekField;
        
        private bool dayOfWeekFieldSpecified;
        
        private int endDayField;
        
        private bool endDayFieldSpecified;
        
        private int endMonthField;
        
        private bool endMonthFieldSpecified;
        
        private int endYearField;
        
        private bool endYearFieldSpecified;
        
        private int startDayField;
        
        private bool startDayFieldSpecified;
        
        private int startMonthField;
        
        private bool startMonthFieldSpecified;
        
        private int startYearField;
        
        private bool startYearFieldSpecified;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        public WeekNumberEnum WeekNumber {
            get {
                return this.weekNumberField;
            }
            set {
                this.weekNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeekNumberSpecified {
            get {
                return this.weekNumberFieldSpecified;
            }
            set {
                this.weekNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int DayOfWeek {
            get {
                return this.dayOfWeekField;
            }
            set {
                this.dayOfWeekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DayOfWeekSpecified {
            get {
                return this.dayOfWeekFieldSpecified;
            }
            set {
                this.dayOfWeekFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int EndDay {
            get {
                return this.endDayField;
            }
            set {
                this.endDayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDaySpecified {
            get {
                return this.endDayFieldSpecified;
            }
            set {
                this.endDayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int EndMonth {
            get {
                return this.endMonthField;
            }
            set {
                this.endMonthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndMonthSpecified {
            get {
                return this.endMonthFieldSpecified;
            }
            set {
                this.endMonthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int EndYear {
            get {
                return this.endYearField;
            }
            set {
                this.endYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndYearSpecified {
            get {
                return this.endYearFieldSpecified;
            }
            set {
                this.endYearFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int StartDay {
            get {
                return this.startDayField;
            }
            set {
                this.startDayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDaySpecified {
            get {
                return this.startDayFieldSpecified;
            }
            set {
                this.startDayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int StartMonth {
            get {
                return this.startMonthField;
            }
            set {
                this.startMonthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartMonthSpecified {
            get {
                return this.startMonthFieldSpecified;
            }
            set {
                this.startMonthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int StartYear {
            get {
                return this.startYearField;
            }
            set {
                this.startYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartYearSpecified {
            get {
                return this.startYearFieldSpecified;
            }
            set {
                this.startYearFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public class SchedulingInfo {
        
        private System.DateTime beginDateField;
        
        private bool beginDateFieldSpecified;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private string[] dependantsField;
        
        private string[] dependenciesField;
        
        private bool rightNowField;
        
        private bool rightNowFieldSpecified;
        
        private TimeZoneEnum timeZoneField;
        
        private bool timeZoneFieldSpecified;
        
        private int intervalNthDayField;
        
        private bool intervalNthDayFieldSpecified;
        
        private int intervalMonthsField;
        
        private bool intervalMonthsFieldSpecified;
        
        private int intervalHoursField;
        
        private bool intervalHoursFieldSpecified;
        
        private int intervalMinutesField;
        
        private bool intervalMinutesFieldSpecified;
        
        private int intervalDaysField;
        
        private bool intervalDaysFieldSpecified;
        
        private string timeIntervalField;
        
        private bool cleanupField;
        
        private bool cleanupFieldSpecified;
        
        private string calendarTemplateField;
        
        private CalendarDay[] calendarRunDaysField;
        
        private ScheduleTypeEnum scheduleTypeField;
        
        private bool scheduleTypeFieldSpecified;
        
        private int retriesAttemptedField;
        
        private bool retriesAttemptedFieldSpecified;
        
        private ScheduleOutcomeEnum outcomeField;
        
        private bool outcomeFieldSpecified;
        
        private ScheduleStatusEnum statusField;
        
        private bool statusFieldSpecified;
        
        private string serverUsedField;
        
        private ServerGroupChoiceEnum serverGroupChoiceField;
        
        private bool serverGroupChoiceFieldSpecified;
        
        private string serverGroupField;
        
        private string submitterIDField;
        
        private string progIDScheduleField;
        
        private string cMSNameField;
        
        private System.DateTime cMSStartTimeField;
        
        private bool cMSStartTimeFieldSpecified;
        
        private Destination[] destinationsField;
        
        private AlertDestination alertDestinationField;
        
        private Notifications notificationsField;
        
        private string[] multiPassField;
        
        private bool failOnAComponentField;
        
        private bool failOnAComponentFieldSpecified;
        
        private ScheduleFlagsEnum flagsField;
        
        private bool flagsFieldSpecified;
        
        private int retriesAllowedField;
        
        private bool retriesAllowedFieldSpecified;
        
        private int retryIntervalField;
        
        private bool retryIntervalFieldSpecified;
        
        private string errorMessageField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string defaultValueField;
        
        public SchedulingInfo() {
            this.defaultValueField = "";
        }
        
        /// <remarks/>
        public System.DateTime BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeginDateSpecified {
            get {
                return this.beginDateFieldSpecified;
            }
            set {
                this.beginDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Dependant", IsNullable=false)]
        public string[] Dependants {
            get {
                return this.dependantsField;
            }
            set {
                this.dependantsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Dependency", IsNullable=false)]
        public string[] Dependencies {
            get {
                return this.dependenciesField;
            }
            set {
                this.dependenciesField = value;
            }
        }
        
        /// <remarks/>
        public bool RightNow {
            get {
                return this.rightNowField;
            }
            set {
                this.rightNowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RightNowSpecified {
            get {
                return this.rightNowFieldSpecified;
            }
            set {
                this.rightNowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TimeZoneEnum TimeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeZoneSpecified {
            get {
                return this.timeZoneFieldSpecified;
            }
            set {
                this.timeZoneFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int IntervalNthDay {
            get {
                return this.intervalNthDayField;
            }
            set {
                this.intervalNthDayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntervalNthDaySpecified {
            get {
                return this.intervalNthDayFieldSpecified;
            }
            set {
                this.intervalNthDayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int IntervalMonths {
            get {
                return this.intervalMonthsField;
            }
            set {
                this.intervalMonthsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntervalMonthsSpecified {
            get {
                return this.intervalMonthsFieldSpecified;
            }
            set {
                this.intervalMonthsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int IntervalHours {
            get {
                return this.intervalHoursField;
            }
            set {
                this.intervalHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntervalHoursSpecified {
            get {
                return this.intervalHoursFieldSpecified;
            }
            set {
                this.intervalHoursFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int IntervalMinutes {
            get {
                return this.intervalMinutesField;
            }
            set {
                this.intervalMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntervalMinutesSpecified {
            get {
                return this.intervalMinutesFieldSpecified;
            }
            set {
                this.intervalMinutesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int IntervalDays {
            get {
                return this.intervalDaysField;
            }
            set {
                this.intervalDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntervalDaysSpecified {
            get {
                return this.intervalDaysFieldSpecified;
            }
            set {
                this.intervalDaysFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string TimeInterval {
            get {
                return this.timeIntervalField;
            }
            set {
                this.timeIntervalField = value;
            }
        }
        
        /// <remarks/>
        public bool Cleanup {
            get {
                return this.cleanupField;
            }
            set {
                this.cleanupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CleanupSpecified {
            get {
                return this.cleanupFieldSpecified;
            }
            set {
                this.cleanupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CalendarTemplate {
            get {
                return this.calendarTemplateField;
            }
            set {
                this.calendarTemplateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public CalendarDay[] CalendarRunDays {
            get {
                return this.calendarRunDaysField;
            }
            set {
                this.calendarRunDaysField = value;
            }
        }
        
        /// <remarks/>
        public ScheduleTypeEnum ScheduleType {
            get {
                return this.scheduleTypeField;
            }
            set {
                this.scheduleTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleTypeSpecified {
            get {
                return this.scheduleTypeFieldSpecified;
            }
            set {
                this.scheduleTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int RetriesAttempted {
            get {
                return this.retriesAttemptedField;
            }
            set {
                this.retriesAttemptedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RetriesAttemptedSpecified {
            get {
                return this.retriesAttemptedFieldSpecified;
            }
            set {
                this.retriesAttemptedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ScheduleOutcomeEnum Outcome {
            get {
                return this.outcomeField;
            }
            set {
                this.outcomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutcomeSpecified {
            get {
                return this.outcomeFieldSpecified;
            }
            set {
                this.outcomeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ScheduleStatusEnum Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ServerUsed {
            get {
                return this.serverUsedField;
            }
            set {
                this.serverUsedField = value;
            }
        }
        
        /// <remarks/>
        public ServerGroupChoiceEnum ServerGroupChoice {
            get {
                return this.serverGroupChoiceField;
            }
            set {
                this.serverGroupChoiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServerGroupChoiceSpecified {
            get {
                return this.serverGroupChoiceFieldSpecified;
            }
            set {
                this.serverGroupChoiceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ServerGroup {
            get {
                return this.serverGroupField;
            }
            set {
                this.serverGroupField = value;
            }
        }
        
        /// <remarks/>
        public string SubmitterID {
            get {
                return this.submitterIDField;
            }
            set {
                this.submitterIDField = value;
            }
        }
        
        /// <remarks/>
        public string ProgIDSchedule {
            get {
                return this.progIDScheduleField;
            }
            set {
                this.progIDScheduleField = value;
            }
        }
        
        /// <remarks/>
        public string CMSName {
            get {
                return this.cMSNameField;
            }
            set {
                this.cMSNameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CMSStartTime {
            get {
                return this.cMSStartTimeField;
            }
            set {
                this.cMSStartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CMSStartTimeSpecified {
            get {
                return this.cMSStartTimeFieldSpecified;
            }
            set {
                this.cMSStartTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Destination[] Destinations {
            get {
                return this.destinationsField;
            }
            set {
                this.destinationsField = value;
            }
        }
        
        /// <remarks/>
        public AlertDestination AlertDestination {
            get {
                return this.alertDestinationField;
            }
            set {
                this.alertDestinationField = value;
            }
        }
        
        /// <remarks/>
        public Notifications Notifications {
            get {
                return this.notificationsField;
            }
            set {
                this.notificationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Pass", IsNullable=false)]
        public string[] MultiPass {
            get {
                return this.multiPassField;
            }
            set {
                this.multiPassField = value;
            }
        }
        
        /// <remarks/>
        public bool FailOnAComponent {
            get {
                return this.failOnAComponentField;
            }
            set {
                this.failOnAComponentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FailOnAComponentSpecified {
            get {
                return this.failOnAComponentFieldSpecified;
            }
            set {
                this.failOnAComponentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ScheduleFlagsEnum Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlagsSpecified {
            get {
                return this.flagsFieldSpecified;
            }
            set {
                this.flagsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int RetriesAllowed {
            get {
                return this.retriesAllowedField;
            }
            set {
                this.retriesAllowedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RetriesAllowedSpecified {
            get {
                return this.retriesAllowedFieldSpecified;
            }
            set {
                this.retriesAllowedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int RetryInterval {
            get {
                return this.retryIntervalField;
            }
            set {
                this.retryIntervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RetryIntervalSpecified {
            get {
                return this.retryIntervalFieldSpecified;
            }
            set {
                this.retryIntervalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string defaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
    }
}
