namespace BusinessObjects.DSWS.BIPlatform
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetKnownRightsResponse", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class GetKnownRightsResponse
    {
        [System.Xml.Serialization.XmlElementAttribute("result")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public Desktop.RightInfo[] result;
        
        public GetKnownRightsResponse()
        {
        }
        
        public GetKnownRightsResponse(Desktop.RightInfo[] result)
        {
            this.result = result;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetSystemInfoProperties", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class GetSystemInfoPropertiesRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string SessionID;
        
        public GetSystemInfoPropertiesRequest()
        {
        }
        
        public GetSystemInfoPropertiesRequest(string SessionID)
        {
            this.SessionID = SessionID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="GetSystemInfoPropertiesResponse", WrapperNamespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class GetSystemInfoPropertiesResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("result")]
        public SystemProperty[] result;
        
        public GetSystemInfoPropertiesResponse()
        {
        }
        
        public GetSystemInfoPropertiesResponse(SystemProperty[] result)
        {
            this.result = result;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BIPlatformPortClient : System.ServiceModel.ClientBase<BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort>, BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort
    {        
        public BIPlatformPortClient()
        {
        }
        
        public BIPlatformPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public BIPlatformPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public BIPlatformPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public BIPlatformPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.BIPlatform.GenerateCuidsResponse BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort.GenerateCuids(BusinessObjects.DSWS.BIPlatform.GenerateCuidsRequest request)
        {
            return base.Channel.GenerateCuids(request);
        }
        
        public string[] GenerateCuids(string SessionID, int numCuids)
        {
            BusinessObjects.DSWS.BIPlatform.GenerateCuidsRequest inValue = new BusinessObjects.DSWS.BIPlatform.GenerateCuidsRequest();
            inValue.SessionID = SessionID;
            inValue.numCuids = numCuids;
            BusinessObjects.DSWS.BIPlatform.GenerateCuidsResponse retVal = ((BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort)(this)).GenerateCuids(inValue);
            return retVal.cuid;
        }
        
        public BusinessObjects.DSWS.BIPlatform.ResponseHolder Get(string SessionID, string Path, BusinessObjects.DSWS.BIPlatform.GetOptions Options)
        {
            return base.Channel.Get(SessionID, Path, Options);
        }
        
        public void Create(string SessionID, BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects, BusinessObjects.DSWS.BIPlatform.CreateOptions Options)
        {
            base.Channel.Create(SessionID, InfoObjects, Options);
        }
        
        public void Update(string SessionID, BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects)
        {
            base.Channel.Update(SessionID, InfoObjects);
        }
        
        public int Delete(string SessionID, BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects)
        {
            return base.Channel.Delete(SessionID, InfoObjects);
        }
        
        public void Copy(string SessionID, string SourceObjectPath, string DestinationFolderPath)
        {
            base.Channel.Copy(SessionID, SourceObjectPath, DestinationFolderPath);
        }
        
        public void Move(string SessionID, string SourceObjectPath, string DestinationFolderPath)
        {
            base.Channel.Move(SessionID, SourceObjectPath, DestinationFolderPath);
        }
        
        public BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects Schedule(string SessionID, BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects)
        {
            return base.Channel.Schedule(SessionID, InfoObjects);
        }
        
        public BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects SendTo(string SessionID, BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects)
        {
            return base.Channel.SendTo(SessionID, InfoObjects);
        }
        
        public string StartSingleDownload(string SessionID, string ObjectCuid, int FileIndex, BusinessObjects.DSWS.BIPlatform.FileOptions FileOptions)
        {
            return base.Channel.StartSingleDownload(SessionID, ObjectCuid, FileIndex, FileOptions);
        }
        
        public string StartExport(string SessionID, string Path, BusinessObjects.DSWS.BIPlatform.ExportOptions Options)
        {
            return base.Channel.StartExport(SessionID, Path, Options);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.BIPlatform.DownloadFileResponse BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort.DownloadFile(BusinessObjects.DSWS.BIPlatform.DownloadFileRequest request)
        {
            return base.Channel.DownloadFile(request);
        }
        
        public BusinessObjects.DSWS.BIPlatform.DownloadStatus DownloadFile(string SessionID, string DownloadID, System.Nullable<long> ReferencePosition)
        {
            BusinessObjects.DSWS.BIPlatform.DownloadFileRequest inValue = new BusinessObjects.DSWS.BIPlatform.DownloadFileRequest();
            inValue.SessionID = SessionID;
            inValue.DownloadID = DownloadID;
            inValue.ReferencePosition = ReferencePosition;
            BusinessObjects.DSWS.BIPlatform.DownloadFileResponse retVal = ((BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort)(this)).DownloadFile(inValue);
            return retVal.DownloadStatus;
        }
        
        public void FinishDownload(string SessionID, string DownloadID)
        {
            base.Channel.FinishDownload(SessionID, DownloadID);
        }

        public string StartUpload(string SessionID)
        {
            return base.Channel.StartUpload(SessionID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.BIPlatform.UploadFileResponse BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort.UploadFile(BusinessObjects.DSWS.BIPlatform.UploadFileRequest request)
        {
            return base.Channel.UploadFile(request);
        }

        public BusinessObjects.DSWS.BIPlatform.UploadStatus UploadFile(string SessionID, string UploadID, BusinessObjects.DSWS.BIPlatform.CheckSumInfo CheckSumInfo, byte[] BinaryData)
        {
            BusinessObjects.DSWS.BIPlatform.UploadFileRequest inValue = new BusinessObjects.DSWS.BIPlatform.UploadFileRequest();
            inValue.SessionID = SessionID;
            inValue.UploadID = UploadID;
            inValue.CheckSumInfo = CheckSumInfo;
            inValue.BinaryData = BinaryData;
            BusinessObjects.DSWS.BIPlatform.UploadFileResponse retVal = ((BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort)(this)).UploadFile(inValue);
            return retVal.UploadStatus;
        }
        
        public BusinessObjects.DSWS.BIPlatform.UploadStatus FinishSingleUpload(string SessionID, string UploadID, string FileName, string CUID, int FileIndex, BusinessObjects.DSWS.BIPlatform.FileOptions FileOptions)
        {
            return base.Channel.FinishSingleUpload(SessionID, UploadID, FileName, CUID, FileIndex, FileOptions);
        }
        
        public BusinessObjects.DSWS.BIPlatform.UploadStatus FinishUploadWithObject(string SessionID, string UploadID, string FileName, BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects, BusinessObjects.DSWS.BIPlatform.CreateOptions Options, BusinessObjects.DSWS.BIPlatform.FileOptions FileOptions)
        {
            return base.Channel.FinishUploadWithObject(SessionID, UploadID, FileName, InfoObjects, Options, FileOptions);
        }
        
        public BusinessObjects.DSWS.BIPlatform.UploadStatus FinishImportUpload(string SessionID, string UploadID, string DestinationFolderCUID, BusinessObjects.DSWS.BIPlatform.ImportOptions Options)
        {
            return base.Channel.FinishImportUpload(SessionID, UploadID, DestinationFolderCUID, Options);
        }
        
        public BusinessObjects.DSWS.BIPlatform.ResponseHolder GetTopFolders(string SessionID, BusinessObjects.DSWS.BIPlatform.GetOptions Options)
        {
            return base.Channel.GetTopFolders(SessionID, Options);
        }
        
        public BusinessObjects.DSWS.BIPlatform.ResponseHolder GetFolders(string SessionID, BusinessObjects.DSWS.BIPlatform.SearchPattern SearchPattern, BusinessObjects.DSWS.BIPlatform.GetOptions Options)
        {
            return base.Channel.GetFolders(SessionID, SearchPattern, Options);
        }
        
        public BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects GetMyFavoritesFolder(string SessionID, BusinessObjects.DSWS.BIPlatform.GetOptions Options)
        {
            return base.Channel.GetMyFavoritesFolder(SessionID, Options);
        }
        
        public BusinessObjects.DSWS.BIPlatform.ResponseHolder GetTopCategories(string SessionID, BusinessObjects.DSWS.BIPlatform.GetOptions Options)
        {
            return base.Channel.GetTopCategories(SessionID, Options);
        }
        
        public BusinessObjects.DSWS.BIPlatform.ResponseHolder GetCategories(string SessionID, BusinessObjects.DSWS.BIPlatform.SearchPattern SearchPattern, BusinessObjects.DSWS.BIPlatform.GetOptions Options)
        {
            return base.Channel.GetCategories(SessionID, SearchPattern, Options);
        }
        
        public BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects GetMyPersonalCategory(string SessionID, BusinessObjects.DSWS.BIPlatform.GetOptions Options)
        {
            return base.Channel.GetMyPersonalCategory(SessionID, Options);
        }
        
        public BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects GetMyInbox(string SessionID, BusinessObjects.DSWS.BIPlatform.GetOptions Options)
        {
            return base.Channel.GetMyInbox(SessionID, Options);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.BIPlatform.GetPluginInfoResponse BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort.GetPluginInfo(BusinessObjects.DSWS.BIPlatform.GetPluginInfoRequest request)
        {
            return base.Channel.GetPluginInfo(request);
        }
        
        public BusinessObjects.DSWS.BIPlatform.Desktop.PluginInfo[] GetPluginInfo(string SessionID, string[] ObjectKind, BusinessObjects.DSWS.BIPlatform.GetPluginInfoOptions Options)
        {
            BusinessObjects.DSWS.BIPlatform.GetPluginInfoRequest inValue = new BusinessObjects.DSWS.BIPlatform.GetPluginInfoRequest();
            inValue.SessionID = SessionID;
            inValue.ObjectKind = ObjectKind;
            inValue.Options = Options;
            BusinessObjects.DSWS.BIPlatform.GetPluginInfoResponse retVal = ((BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort)(this)).GetPluginInfo(inValue);
            return retVal.PluginInfos;
        }
        
        public void SubscribePub(string SessionID, string PublicationID, string PrincipalID)
        {
            base.Channel.SubscribePub(SessionID, PublicationID, PrincipalID);
        }
        
        public void UnSubscribePub(string SessionID, string PublicationID, string PrincipalID)
        {
            base.Channel.UnSubscribePub(SessionID, PublicationID, PrincipalID);
        }
        
        public bool IsSubscribed(string SessionID, string PublicationID, string PrincipalID)
        {
            return base.Channel.IsSubscribed(SessionID, PublicationID, PrincipalID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.BIPlatform.GetNoProfileUsersResponse BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort.GetNoProfileUsers(BusinessObjects.DSWS.BIPlatform.GetNoProfileUsersRequest request)
        {
            return base.Channel.GetNoProfileUsers(request);
        }
        
        public string[] GetNoProfileUsers(string SessionID, string PublicationID)
        {
            BusinessObjects.DSWS.BIPlatform.GetNoProfileUsersRequest inValue = new BusinessObjects.DSWS.BIPlatform.GetNoProfileUsersRequest();
            inValue.SessionID = SessionID;
            inValue.PublicationID = PublicationID;
            BusinessObjects.DSWS.BIPlatform.GetNoProfileUsersResponse retVal = ((BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort)(this)).GetNoProfileUsers(inValue);
            return retVal.userID;
        }
        
        public bool ManageServer(string SessionID, string ServerCUID, BusinessObjects.DSWS.BIPlatform.ServerCommand Operation, int Timeout, string Username, string Password)
        {
            return base.Channel.ManageServer(SessionID, ServerCUID, Operation, Timeout, Username, Password);
        }
        
        public BusinessObjects.DSWS.BIPlatform.ServerMetrics GetServerMetrics(string SessionID, string ServerPath)
        {
            return base.Channel.GetServerMetrics(SessionID, ServerPath);
        }
        
        public bool ChangeUserPassword(string SessionID, string UserID, string OldPassword, string NewPassword)
        {
            return base.Channel.ChangeUserPassword(SessionID, UserID, OldPassword, NewPassword);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.BIPlatform.CheckRightsResponse BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort.CheckRights(BusinessObjects.DSWS.BIPlatform.CheckRightsRequest request)
        {
            return base.Channel.CheckRights(request);
        }
        
        public BusinessObjects.DSWS.BIPlatform.Desktop.Right[] CheckRights(string SessionID, string ObjectCUID, string PrincipalID, BusinessObjects.DSWS.BIPlatform.Desktop.Right[] Rights)
        {
            BusinessObjects.DSWS.BIPlatform.CheckRightsRequest inValue = new BusinessObjects.DSWS.BIPlatform.CheckRightsRequest();
            inValue.SessionID = SessionID;
            inValue.ObjectCUID = ObjectCUID;
            inValue.PrincipalID = PrincipalID;
            inValue.Rights = Rights;
            BusinessObjects.DSWS.BIPlatform.CheckRightsResponse retVal = ((BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort)(this)).CheckRights(inValue);
            return retVal.values;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.BIPlatform.BatchCheckRightsResponse BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort.BatchCheckRights(BusinessObjects.DSWS.BIPlatform.BatchCheckRightsRequest request)
        {
            return base.Channel.BatchCheckRights(request);
        }
        
        public BusinessObjects.DSWS.BIPlatform.BatchRightsResponse[] BatchCheckRights(string SessionID, BusinessObjects.DSWS.BIPlatform.BatchRightsRequest[] RightsRequests)
        {
            BusinessObjects.DSWS.BIPlatform.BatchCheckRightsRequest inValue = new BusinessObjects.DSWS.BIPlatform.BatchCheckRightsRequest();
            inValue.SessionID = SessionID;
            inValue.RightsRequests = RightsRequests;
            BusinessObjects.DSWS.BIPlatform.BatchCheckRightsResponse retVal = ((BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort)(this)).BatchCheckRights(inValue);
            return retVal.RightsResponses;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.BIPlatform.SetRightsResponse BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort.SetRights(BusinessObjects.DSWS.BIPlatform.SetRightsRequest request)
        {
            return base.Channel.SetRights(request);
        }
        
        public void SetRights(string SessionID, string ObjectCUID, string principalID, BusinessObjects.DSWS.BIPlatform.Desktop.Right[] RightIDs, BusinessObjects.DSWS.BIPlatform.RightValue[] RightValues)
        {
            BusinessObjects.DSWS.BIPlatform.SetRightsRequest inValue = new BusinessObjects.DSWS.BIPlatform.SetRightsRequest();
            inValue.SessionID = SessionID;
            inValue.ObjectCUID = ObjectCUID;
            inValue.principalID = principalID;
            inValue.RightIDs = RightIDs;
            inValue.RightValues = RightValues;
            BusinessObjects.DSWS.BIPlatform.SetRightsResponse retVal = ((BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort)(this)).SetRights(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.BIPlatform.CheckLimitsResponse BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort.CheckLimits(BusinessObjects.DSWS.BIPlatform.CheckLimitsRequest request)
        {
            return base.Channel.CheckLimits(request);
        }
        
        public BusinessObjects.DSWS.BIPlatform.Desktop.Limit[] CheckLimits(string SessionID, string ObjectCUID, string PrincipalID, BusinessObjects.DSWS.BIPlatform.Desktop.Limit[] Limits)
        {
            BusinessObjects.DSWS.BIPlatform.CheckLimitsRequest inValue = new BusinessObjects.DSWS.BIPlatform.CheckLimitsRequest();
            inValue.SessionID = SessionID;
            inValue.ObjectCUID = ObjectCUID;
            inValue.PrincipalID = PrincipalID;
            inValue.Limits = Limits;
            BusinessObjects.DSWS.BIPlatform.CheckLimitsResponse retVal = ((BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort)(this)).CheckLimits(inValue);
            return retVal.results;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.BIPlatform.SetLimitsResponse BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort.SetLimits(BusinessObjects.DSWS.BIPlatform.SetLimitsRequest request)
        {
            return base.Channel.SetLimits(request);
        }
        
        public void SetLimits(string SessionID, string ObjectCUID, string PrincipalID, BusinessObjects.DSWS.BIPlatform.Desktop.Limit[] Limits)
        {
            BusinessObjects.DSWS.BIPlatform.SetLimitsRequest inValue = new BusinessObjects.DSWS.BIPlatform.SetLimitsRequest();
            inValue.SessionID = SessionID;
            inValue.ObjectCUID = ObjectCUID;
            inValue.PrincipalID = PrincipalID;
            inValue.Limits = Limits;
            BusinessObjects.DSWS.BIPlatform.SetLimitsResponse retVal = ((BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort)(this)).SetLimits(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.BIPlatform.GetKnownRightsResponse BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort.GetKnownRights(BusinessObjects.DSWS.BIPlatform.GetKnownRightsRequest request)
        {
            return base.Channel.GetKnownRights(request);
        }
        
        public BusinessObjects.DSWS.BIPlatform.Desktop.RightInfo[] GetKnownRights(string SessionID, string ObjectCUID)
        {
            BusinessObjects.DSWS.BIPlatform.GetKnownRightsRequest inValue = new BusinessObjects.DSWS.BIPlatform.GetKnownRightsRequest();
            inValue.SessionID = SessionID;
            inValue.ObjectCUID = ObjectCUID;
            BusinessObjects.DSWS.BIPlatform.GetKnownRightsResponse retVal = ((BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort)(this)).GetKnownRights(inValue);
            return retVal.result;
        }
        
        public int CleanInstances(string SessionID, string SourceObjectPath, BusinessObjects.DSWS.BIPlatform.DeletionCriteria Criteria)
        {
            return base.Channel.CleanInstances(SessionID, SourceObjectPath, Criteria);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.BIPlatform.GetSystemInfoPropertiesResponse BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort.GetSystemInfoProperties(BusinessObjects.DSWS.BIPlatform.GetSystemInfoPropertiesRequest request)
        {
            return base.Channel.GetSystemInfoProperties(request);
        }
        
        public BusinessObjects.DSWS.BIPlatform.SystemProperty[] GetSystemInfoProperties(string SessionID)
        {
            BusinessObjects.DSWS.BIPlatform.GetSystemInfoPropertiesRequest inValue = new BusinessObjects.DSWS.BIPlatform.GetSystemInfoPropertiesRequest();
            inValue.SessionID = SessionID;
            BusinessObjects.DSWS.BIPlatform.GetSystemInfoPropertiesResponse retVal = ((BusinessObjects.DSWS.BIPlatform.BIPlatformSoapPort)(this)).GetSystemInfoProperties(inValue);
            return retVal.result;
        }
        
        public bool TriggerEvent(string SessionID, string EventID)
        {
            return base.Channel.TriggerEvent(SessionID, EventID);
        }
        
        public string GetResourceBundleString(string SessionID, string ResourceID)
        {
            return base.Channel.GetResourceBundleString(SessionID, ResourceID);
        }
    }
}
