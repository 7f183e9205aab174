using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.V2
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Service
    {
        private Memo memoField;

        private string authField;

        private CanvasAppType canvasapptypeField;

        private bool canvasapptypeFieldSpecified;

        private string cencodingField;

        private string clientField;

        private string client_typeField;

        private string clocaleField;

        private string cmdField;

        private string cmd_typeField;

        private string conidField;

        private string dcpgField;

        private string defField;

        private string descriptionField;

        private string encodingField;

        private BOOL expertField;

        private bool expertFieldSpecified;

        private string filteridField;

        private string guiparamField;

        private string hostField;

        private string hostspecField;

        private string languageField;

        private string linkField;

        private string mnemonicField;

        private ModeType modeField;

        private bool modeFieldSpecified;

        private string msidField;

        private string nameField;

        private string parametersField;

        private string portField;

        private string protocolField;

        private BOOL reuseField;

        private bool reuseFieldSpecified;

        private string rfcidField;

        private string routeridField;

        private string sapcpgField;

        private string sapguiidField;

        private string schemeField;

        private ServerTypeAO servertypeField;

        private bool servertypeFieldSpecified;

        private BOOL shortcutField;

        private bool shortcutFieldSpecified;

        private string serverField;

        private BOOL slcField;

        private bool slcFieldSpecified;

        private string sncnameField;

        private string sncnossoField;

        private string sncopField;

        private string sso2Field;

        private string systemidField;

        private string traceField;

        private string transactionField;

        private ServiceType typeField;

        private string uncoffField;

        private string urlField;

        private string userField;

        private string uuidField;

        private BOOL wanField;

        private bool wanFieldSpecified;

        private string winmaxField;

        private string work_dirField;

        private BOOL wpField;

        private bool wpFieldSpecified;

        /// <remarks/>
        public Memo Memo
        {
            get
            {
                return this.memoField;
            }
            set
            {
                this.memoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string auth
        {
            get
            {
                return this.authField;
            }
            set
            {
                this.authField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CanvasAppType canvasapptype
        {
            get
            {
                return this.canvasapptypeField;
            }
            set
            {
                this.canvasapptypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canvasapptypeSpecified
        {
            get
            {
                return this.canvasapptypeFieldSpecified;
            }
            set
            {
                this.canvasapptypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "NCName")]
        public string cencoding
        {
            get
            {
                return this.cencodingField;
            }
            set
            {
                this.cencodingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string client
        {
            get
            {
                return this.clientField;
            }
            set
            {
                this.clientField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string client_type
        {
            get
            {
                return this.client_typeField;
            }
            set
            {
                this.client_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "NCName")]
        public string clocale
        {
            get
            {
                return this.clocaleField;
            }
            set
            {
                this.clocaleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string cmd
        {
            get
            {
                return this.cmdField;
            }
            set
            {
                this.cmdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "NCName")]
        public string cmd_type
        {
            get
            {
                return this.cmd_typeField;
            }
            set
            {
                this.cmd_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string conid
        {
            get
            {
                return this.conidField;
            }
            set
            {
                this.conidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string dcpg
        {
            get
            {
                return this.dcpgField;
            }
            set
            {
                this.dcpgField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string def
        {
            get
            {
                return this.defField;
            }
            set
            {
                this.defField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string encoding
        {
            get
            {
                return this.encodingField;
            }
            set
            {
                this.encodingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BOOL expert
        {
            get
            {
                return this.expertField;
            }
            set
            {
                this.expertField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expertSpecified
        {
            get
            {
                return this.expertFieldSpecified;
            }
            set
            {
                this.expertFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string filterid
        {
            get
            {
                return this.filteridField;
            }
            set
            {
                this.filteridField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string guiparam
        {
            get
            {
                return this.guiparamField;
            }
            set
            {
                this.guiparamField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string host
        {
            get
            {
                return this.hostField;
            }
            set
            {
                this.hostField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string hostspec
        {
            get
            {
                return this.hostspecField;
            }
            set
            {
                this.hostspecField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string link
        {
            get
            {
                return this.linkField;
            }
            set
            {
                this.linkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string mnemonic
        {
            get
            {
                return this.mnemonicField;
            }
            set
            {
                this.mnemonicField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ModeType mode
        {
            get
            {
                return this.modeField;
            }
            set
            {
                this.modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified
        {
            get
            {
                return this.modeFieldSpecified;
            }
            set
            {
                this.modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string msid
        {
            get
            {
                return this.msidField;
            }
            set
            {
                this.msidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string parameters
        {
            get
            {
                return this.parametersField;
            }
            set
            {
                this.parametersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string port
        {
            get
            {
                return this.portField;
            }
            set
            {
                this.portField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "NCName")]
        public string protocol
        {
            get
            {
                return this.protocolField;
            }
            set
            {
                this.protocolField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BOOL reuse
        {
            get
            {
                return this.reuseField;
            }
            set
            {
                this.reuseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reuseSpecified
        {
            get
            {
                return this.reuseFieldSpecified;
            }
            set
            {
                this.reuseFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rfcid
        {
            get
            {
                return this.rfcidField;
            }
            set
            {
                this.rfcidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string routerid
        {
            get
            {
                return this.routeridField;
            }
            set
            {
                this.routeridField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string sapcpg
        {
            get
            {
                return this.sapcpgField;
            }
            set
            {
                this.sapcpgField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sapguiid
        {
            get
            {
                return this.sapguiidField;
            }
            set
            {
                this.sapguiidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string scheme
        {
            get
            {
                return this.schemeField;
            }
            set
            {
                this.schemeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ServerTypeAO servertype
        {
            get
            {
                return this.servertypeField;
            }
            set
            {
                this.servertypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servertypeSpecified
        {
            get
            {
                return this.servertypeFieldSpecified;
            }
            set
            {
                this.servertypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BOOL shortcut
        {
            get
            {
                return this.shortcutField;
            }
            set
            {
                this.shortcutField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shortcutSpecified
        {
            get
            {
                return this.shortcutFieldSpecified;
            }
            set
            {
                this.shortcutFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string server
        {
            get
            {
                return this.serverField;
            }
            set
            {
                this.serverField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BOOL slc
        {
            get
            {
                return this.slcField;
            }
            set
            {
                this.slcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool slcSpecified
        {
            get
            {
                return this.slcFieldSpecified;
            }
            set
            {
                this.slcFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sncname
        {
            get
            {
                return this.sncnameField;
            }
            set
            {
                this.sncnameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string sncnosso
        {
            get
            {
                return this.sncnossoField;
            }
            set
            {
                this.sncnossoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sncop
        {
            get
            {
                return this.sncopField;
            }
            set
            {
                this.sncopField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sso2
        {
            get
            {
                return this.sso2Field;
            }
            set
            {
                this.sso2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "NCName")]
        public string systemid
        {
            get
            {
                return this.systemidField;
            }
            set
            {
                this.systemidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string trace
        {
            get
            {
                return this.traceField;
            }
            set
            {
                this.traceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string transaction
        {
            get
            {
                return this.transactionField;
            }
            set
            {
                this.transactionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ServiceType type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string uncoff
        {
            get
            {
                return this.uncoffField;
            }
            set
            {
                this.uncoffField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string user
        {
            get
            {
                return this.userField;
            }
            set
            {
                this.userField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string uuid
        {
            get
            {
                return this.uuidField;
            }
            set
            {
                this.uuidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BOOL wan
        {
            get
            {
                return this.wanField;
            }
            set
            {
                this.wanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wanSpecified
        {
            get
            {
                return this.wanFieldSpecified;
            }
            set
            {
                this.wanFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string winmax
        {
            get
            {
                return this.winmaxField;
            }
            set
            {
                this.winmaxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string work_dir
        {
            get
            {
                return this.work_dirField;
            }
            set
            {
                this.work_dirField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BOOL wp
        {
            get
            {
                return this.wpField;
            }
            set
            {
                this.wpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wpSpecified
        {
            get
            {
                return this.wpFieldSpecified;
            }
            set
            {
                this.wpFieldSpecified = value;
            }
        }
    }
}
