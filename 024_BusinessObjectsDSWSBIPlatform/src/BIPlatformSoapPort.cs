namespace BusinessObjects.DSWS.BIPlatform {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01", ConfigurationName="BIPlatform.BIPlatformSoapPort")]
    public interface BIPlatformSoapPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GenerateCuids", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GenerateCuids", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cuid")]
        BusinessObjects.DSWS.BIPlatform.GenerateCuidsResponse GenerateCuids(BusinessObjects.DSWS.BIPlatform.GenerateCuidsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Get", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Get", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="responseObjects")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        BusinessObjects.DSWS.BIPlatform.ResponseHolder Get(string SessionID, string Path, BusinessObjects.DSWS.BIPlatform.GetOptions Options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Create", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Create", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        void Create(string SessionID, BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects, BusinessObjects.DSWS.BIPlatform.CreateOptions Options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Update", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Update", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        void Update(string SessionID, BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Delete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Delete", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        int Delete(string SessionID, BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Copy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Copy", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        void Copy(string SessionID, string SourceObjectPath, string DestinationFolderPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Move", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Move", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        void Move(string SessionID, string SourceObjectPath, string DestinationFolderPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Schedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/Schedule", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ResponseObjects")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects Schedule(string SessionID, BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/SendTo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/SendTo", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ResponseObjects")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects SendTo(string SessionID, BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/StartSingleDownload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/StartSingleDownload", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="DownloadID")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        string StartSingleDownload(string SessionID, string ObjectCuid, int FileIndex, BusinessObjects.DSWS.BIPlatform.FileOptions FileOptions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/StartExport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/StartExport", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="DownloadID")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        string StartExport(string SessionID, string Path, BusinessObjects.DSWS.BIPlatform.ExportOptions Options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/DownloadFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/DownloadFile", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="DownloadStatus")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.DownloadFileResponse DownloadFile(BusinessObjects.DSWS.BIPlatform.DownloadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/FinishDownload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/FinishDownload", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        void FinishDownload(string SessionID, string DownloadID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/StartUpload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/StartUpload", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="UploadID")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        string StartUpload(string SessionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/UploadFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/UploadFile", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="UploadStatus")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.UploadFileResponse UploadFile(BusinessObjects.DSWS.BIPlatform.UploadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/FinishSingleUpload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/FinishSingleUpload", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="UploadStatus")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.UploadStatus FinishSingleUpload(string SessionID, string UploadID, string FileName, string CUID, int FileIndex, BusinessObjects.DSWS.BIPlatform.FileOptions FileOptions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/FinishUploadWithObject", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/FinishUploadWithObject", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="UploadStatus")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.UploadStatus FinishUploadWithObject(string SessionID, string UploadID, string FileName, BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects InfoObjects, BusinessObjects.DSWS.BIPlatform.CreateOptions Options, BusinessObjects.DSWS.BIPlatform.FileOptions FileOptions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/FinishImportUpload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/FinishImportUpload", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="UploadStatus")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.UploadStatus FinishImportUpload(string SessionID, string UploadID, string DestinationFolderCUID, BusinessObjects.DSWS.BIPlatform.ImportOptions Options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetTopFolders", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetTopFolders", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="responseObjects")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.ResponseHolder GetTopFolders(string SessionID, BusinessObjects.DSWS.BIPlatform.GetOptions Options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetFolders", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetFolders", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="responseObjects")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.ResponseHolder GetFolders(string SessionID, BusinessObjects.DSWS.BIPlatform.SearchPattern SearchPattern, BusinessObjects.DSWS.BIPlatform.GetOptions Options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetMyFavoritesFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetMyFavoritesFolder", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="InfoObjects")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects GetMyFavoritesFolder(string SessionID, BusinessObjects.DSWS.BIPlatform.GetOptions Options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetTopCategories", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetTopCategories", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="responseObjects")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.ResponseHolder GetTopCategories(string SessionID, BusinessObjects.DSWS.BIPlatform.GetOptions Options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetCategories", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetCategories", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="responseObjects")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.ResponseHolder GetCategories(string SessionID, BusinessObjects.DSWS.BIPlatform.SearchPattern SearchPattern, BusinessObjects.DSWS.BIPlatform.GetOptions Options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetMyPersonalCategory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetMyPersonalCategory", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="InfoObjects")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects GetMyPersonalCategory(string SessionID, BusinessObjects.DSWS.BIPlatform.GetOptions Options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetMyInbox", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetMyInbox", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="InfoObjects")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.Desktop.InfoObjects GetMyInbox(string SessionID, BusinessObjects.DSWS.BIPlatform.GetOptions Options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetPluginInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetPluginInfo", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="PluginInfos")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.GetPluginInfoResponse GetPluginInfo(BusinessObjects.DSWS.BIPlatform.GetPluginInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/SubscribePub", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/SubscribePub", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        void SubscribePub(string SessionID, string PublicationID, string PrincipalID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/UnSubscribePub", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/UnSubscribePub", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        void UnSubscribePub(string SessionID, string PublicationID, string PrincipalID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/IsSubscribed", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/IsSubscribed", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="status")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        bool IsSubscribed(string SessionID, string PublicationID, string PrincipalID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetNoProfileUsers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetNoProfileUsers", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="userID")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.GetNoProfileUsersResponse GetNoProfileUsers(BusinessObjects.DSWS.BIPlatform.GetNoProfileUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/ManageServer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/ManageServer", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        bool ManageServer(string SessionID, string ServerCUID, BusinessObjects.DSWS.BIPlatform.ServerCommand Operation, int Timeout, string Username, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetServerMetrics", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetServerMetrics", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.ServerMetrics GetServerMetrics(string SessionID, string ServerPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/ChangeUserPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/ChangeUserPassword", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="success")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        bool ChangeUserPassword(string SessionID, string UserID, string OldPassword, string NewPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/CheckRights", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/CheckRights", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="values")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.CheckRightsResponse CheckRights(BusinessObjects.DSWS.BIPlatform.CheckRightsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/BatchCheckRights", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/BatchCheckRights", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RightsResponses")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.BatchCheckRightsResponse BatchCheckRights(BusinessObjects.DSWS.BIPlatform.BatchCheckRightsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/SetRights", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/SetRights", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.SetRightsResponse SetRights(BusinessObjects.DSWS.BIPlatform.SetRightsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/CheckLimits", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/CheckLimits", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="results")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.CheckLimitsResponse CheckLimits(BusinessObjects.DSWS.BIPlatform.CheckLimitsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/SetLimits", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/SetLimits", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.SetLimitsResponse SetLimits(BusinessObjects.DSWS.BIPlatform.SetLimitsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetKnownRights", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetKnownRights", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.GetKnownRightsResponse GetKnownRights(BusinessObjects.DSWS.BIPlatform.GetKnownRightsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/CleanInstances", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/CleanInstances", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        int CleanInstances(string SessionID, string SourceObjectPath, BusinessObjects.DSWS.BIPlatform.DeletionCriteria Criteria);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetSystemInfoProperties", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetSystemInfoProperties", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        BusinessObjects.DSWS.BIPlatform.GetSystemInfoPropertiesResponse GetSystemInfoProperties(BusinessObjects.DSWS.BIPlatform.GetSystemInfoPropertiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/TriggerEvent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/TriggerEvent", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        bool TriggerEvent(string SessionID, string EventID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetResourceBundleString", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessObjects.DSWS.DSWSException), Action="http://biplatform.dsws.businessobjects.com/2007/06/01/GetResourceBundleString", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Resource")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.MultilingualMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.ReceivedAlertNotification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.AlertDeliveryConfiguration))]
        string GetResourceBundleString(string SessionID, string ResourceID);
    }
}
