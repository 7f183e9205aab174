namespace BusinessObjects.DSWS.BIPlatform {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using BusinessObjects.DSWS.BIPlatform.Desktop;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class FileOptions : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool useSourceField;
        
        private bool useSourceFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool UseSource {
            get {
                return this.useSourceField;
            }
            set {
                this.useSourceField = value;
                this.RaisePropertyChanged("UseSource");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseSourceSpecified {
            get {
                return this.useSourceFieldSpecified;
            }
            set {
                this.useSourceFieldSpecified = value;
                this.RaisePropertyChanged("UseSourceSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class PageInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int pageNumberField;
        
        private string pageURIField;
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int PageNumber {
            get {
                return this.pageNumberField;
            }
            set {
                this.pageNumberField = value;
                this.RaisePropertyChanged("PageNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PageURI {
            get {
                return this.pageURIField;
            }
            set {
                this.pageURIField = value;
                this.RaisePropertyChanged("PageURI");
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class PagingDetails : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int resultSizeField;
        
        private int pageSizeField;
        
        private int pageCountField;
        
        private PageInfo[] pageInfoField;
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ResultSize {
            get {
                return this.resultSizeField;
            }
            set {
                this.resultSizeField = value;
                this.RaisePropertyChanged("ResultSize");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int PageSize {
            get {
                return this.pageSizeField;
            }
            set {
                this.pageSizeField = value;
                this.RaisePropertyChanged("PageSize");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int PageCount {
            get {
                return this.pageCountField;
            }
            set {
                this.pageCountField = value;
                this.RaisePropertyChanged("PageCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PageInfo", Order=3)]
        public PageInfo[] PageInfo {
            get {
                return this.pageInfoField;
            }
            set {
                this.pageInfoField = value;
                this.RaisePropertyChanged("PageInfo");
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class ResponseHolder : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PagingDetails pagingDetailsField;
        
        private BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects infoObjectsField;
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PagingDetails PagingDetails {
            get {
                return this.pagingDetailsField;
            }
            set {
                this.pagingDetailsField = value;
                this.RaisePropertyChanged("PagingDetails");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects {
            get {
                return this.infoObjectsField;
            }
            set {
                this.infoObjectsField = value;
                this.RaisePropertyChanged("InfoObjects");
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="DownloadFile", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class DownloadFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=1)]
        public string DownloadID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> ReferencePosition;
        
        public DownloadFileRequest() {
        }
        
        public DownloadFileRequest(string SessionID, string DownloadID, System.Nullable<long> ReferencePosition) {
            this.SessionID = SessionID;
            this.DownloadID = DownloadID;
            this.ReferencePosition = ReferencePosition;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="DownloadFileResponse", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class DownloadFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public DownloadStatus DownloadStatus;
        
        public DownloadFileResponse() {
        }
        
        public DownloadFileResponse(DownloadStatus DownloadStatus) {
            this.DownloadStatus = DownloadStatus;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="UploadFile", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class UploadFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=1)]
        public string UploadID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CheckSumInfo CheckSumInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] BinaryData;
        
        public UploadFileRequest() {
        }
        
        public UploadFileRequest(string SessionID, string UploadID, CheckSumInfo CheckSumInfo, byte[] BinaryData) {
            this.SessionID = SessionID;
            this.UploadID = UploadID;
            this.CheckSumInfo = CheckSumInfo;
            this.BinaryData = BinaryData;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="UploadFileResponse", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class UploadFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public UploadStatus UploadStatus;
        
        public UploadFileResponse() {
        }
        
        public UploadFileResponse(UploadStatus UploadStatus) {
            this.UploadStatus = UploadStatus;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetPluginInfo", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class GetPluginInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string SessionID;
        
        [System.Xml.Serialization.XmlElementAttribute("ObjectKind")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=1)]
        public string[] ObjectKind;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=2)]
        public GetPluginInfoOptions Options;
        
        public GetPluginInfoRequest() {
        }
        
        public GetPluginInfoRequest(string SessionID, string[] ObjectKind, GetPluginInfoOptions Options) {
            this.SessionID = SessionID;
            this.ObjectKind = ObjectKind;
            this.Options = Options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetPluginInfoResponse", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class GetPluginInfoResponse {
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.PluginInfo[] PluginInfos;
        
        public GetPluginInfoResponse() {
        }
        
        public GetPluginInfoResponse(BusinessObjects.DSWS.BIPlatform.Desktop.PluginInfo[] PluginInfos) {
            this.PluginInfos = PluginInfos;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetNoProfileUsers", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class GetNoProfileUsersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=1)]
        public string PublicationID;
        
        public GetNoProfileUsersRequest() {
        }
        
        public GetNoProfileUsersRequest(string SessionID, string PublicationID) {
            this.SessionID = SessionID;
            this.PublicationID = PublicationID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetNoProfileUsersResponse", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class GetNoProfileUsersResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("userID")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string[] userID;
        
        public GetNoProfileUsersResponse() {
        }
        
        public GetNoProfileUsersResponse(string[] userID) {
            this.userID = userID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CheckRights", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class CheckRightsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=1)]
        public string ObjectCUID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=2)]
        public string PrincipalID;
        
        [System.Xml.Serialization.XmlElementAttribute("Rights")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=3)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.Right[] Rights;
        
        public CheckRightsRequest() {
        }
        
        public CheckRightsRequest(string SessionID, string ObjectCUID, string PrincipalID, BusinessObjects.DSWS.BIPlatform.Desktop.Right[] Rights) {
            this.SessionID = SessionID;
            this.ObjectCUID = ObjectCUID;
            this.PrincipalID = PrincipalID;
            this.Rights = Rights;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CheckRightsResponse", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class CheckRightsResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("values")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.Right[] values;
        
        public CheckRightsResponse() {
        }
        
        public CheckRightsResponse(BusinessObjects.DSWS.BIPlatform.Desktop.Right[] values) {
            this.values = values;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="BatchCheckRights", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class BatchCheckRightsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string SessionID;
        
        [System.Xml.Serialization.XmlElementAttribute("RightsRequests")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=1)]
        public BatchRightsRequest[] RightsRequests;
        
        public BatchCheckRightsRequest() {
        }
        
        public BatchCheckRightsRequest(string SessionID, BatchRightsRequest[] RightsRequests) {
            this.SessionID = SessionID;
            this.RightsRequests = RightsRequests;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="BatchCheckRightsResponse", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class BatchCheckRightsResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("RightsResponses")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public BatchRightsResponse[] RightsResponses;
        
        public BatchCheckRightsResponse() {
        }
        
        public BatchCheckRightsResponse(BatchRightsResponse[] RightsResponses) {
            this.RightsResponses = RightsResponses;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SetRights", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class SetRightsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=1)]
        public string ObjectCUID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=2)]
        public string principalID;
        
        [System.Xml.Serialization.XmlElementAttribute("RightIDs")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=3)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.Right[] RightIDs;
        
        [System.Xml.Serialization.XmlElementAttribute("RightValues")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=4)]
        public RightValue[] RightValues;
        
        public SetRightsRequest() {
        }
        
        public SetRightsRequest(string SessionID, string ObjectCUID, string principalID, BusinessObjects.DSWS.BIPlatform.Desktop.Right[] RightIDs, RightValue[] RightValues) {
            this.SessionID = SessionID;
            this.ObjectCUID = ObjectCUID;
            this.principalID = principalID;
            this.RightIDs = RightIDs;
            this.RightValues = RightValues;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SetRightsResponse", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class SetRightsResponse {
        
        public SetRightsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CheckLimits", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class CheckLimitsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=1)]
        public string ObjectCUID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=2)]
        public string PrincipalID;
        
        [System.Xml.Serialization.XmlElementAttribute("Limits")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=3)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.Limit[] Limits;
        
        public CheckLimitsRequest() {
        }
        
        public CheckLimitsRequest(string SessionID, string ObjectCUID, string PrincipalID, BusinessObjects.DSWS.BIPlatform.Desktop.Limit[] Limits) {
            this.SessionID = SessionID;
            this.ObjectCUID = ObjectCUID;
            this.PrincipalID = PrincipalID;
            this.Limits = Limits;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="CheckLimitsResponse", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class CheckLimitsResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("results")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.Limit[] results;
        
        public CheckLimitsResponse() {
        }
        
        public CheckLimitsResponse(BusinessObjects.DSWS.BIPlatform.Desktop.Limit[] results) {
            this.results = results;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SetLimits", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class SetLimitsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=1)]
        public string ObjectCUID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=2)]
        public string PrincipalID;
        
        [System.Xml.Serialization.XmlElementAttribute("Limits")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=3)]
        public BusinessObjects.DSWS.BIPlatform.Desktop.Limit[] Limits;
        
        public SetLimitsRequest() {
        }
        
        public SetLimitsRequest(string SessionID, string ObjectCUID, string PrincipalID, BusinessObjects.DSWS.BIPlatform.Desktop.Limit[] Limits) {
            this.SessionID = SessionID;
            this.ObjectCUID = ObjectCUID;
            this.PrincipalID = PrincipalID;
            this.Limits = Limits;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SetLimitsResponse", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class SetLimitsResponse {
        
        public SetLimitsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetKnownRights", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public class GetKnownRightsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=1)]
        public string ObjectCUID;
        
        public GetKnownRightsRequest() {
        }
        
        public GetKnownRightsRequest(string SessionID, string ObjectCUID) {
            this.SessionID = SessionID;
            this.ObjectCUID = ObjectCUID;
        }
    }
}
