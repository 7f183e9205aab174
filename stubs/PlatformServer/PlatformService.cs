// Stand-in of the business-intelligence platform's web services: the platform service (objects,
// folders, favourites, uploads and downloads), with the operations that the program's platform
// client calls.
using System.Linq;
using System.ServiceModel;
using BusinessObjects.DSWS;
using BusinessObjects.DSWS.BIPlatform;
using BusinessObjects.DSWS.BIPlatform.Desktop;

namespace PlatformServer
{
    [ServiceContract(Namespace = "http://biplatform.dsws.businessobjects.com/2007/06/01", Name = "BIPlatformSoapPort")]
    public interface IPlatformPort
    {
        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/GenerateCuids", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "cuid")]
        GenerateCuidsResponse GenerateCuids(GenerateCuidsRequest request);

        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/Get", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "responseObjects")]
        ResponseHolder Get(string SessionID, string Path, GetOptions Options);

        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/Create", ReplyAction = "*")]
        [XmlSerializerFormat]
        void Create(string SessionID, InfoObjects InfoObjects, CreateOptions Options);

        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/Update", ReplyAction = "*")]
        [XmlSerializerFormat]
        void Update(string SessionID, InfoObjects InfoObjects);

        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/Delete", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "result")]
        int Delete(string SessionID, InfoObjects InfoObjects);

        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/StartSingleDownload", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "DownloadID")]
        string StartSingleDownload(string SessionID, string ObjectCuid, int FileIndex, FileOptions FileOptions);

        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/DownloadFile", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "DownloadStatus")]
        DownloadFileResponse DownloadFile(DownloadFileRequest request);

        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/FinishDownload", ReplyAction = "*")]
        [XmlSerializerFormat]
        void FinishDownload(string SessionID, string DownloadID);

        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/StartUpload", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "UploadID")]
        string StartUpload(string SessionID);

        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/UploadFile", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "UploadStatus")]
        UploadFileResponse UploadFile(UploadFileRequest request);

        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/FinishSingleUpload", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "UploadStatus")]
        UploadStatus FinishSingleUpload(string SessionID, string UploadID, string FileName, string CUID, int FileIndex, FileOptions FileOptions);

        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetMyFavoritesFolder", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "InfoObjects")]
        InfoObjects GetMyFavoritesFolder(string SessionID, GetOptions Options);

        [OperationContract(Action = "http://biplatform.dsws.businessobjects.com/2007/06/01/GetMyPersonalCategory", ReplyAction = "*")]
        [XmlSerializerFormat]
        [return: MessageParameter(Name = "InfoObjects")]
        InfoObjects GetMyPersonalCategory(string SessionID, GetOptions Options);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class PlatformService : IPlatformPort
    {
        private readonly PlatformStore _store;
        private readonly SessionService _sessions;

        public PlatformService(PlatformStore store, SessionService sessions)
        {
            _store = store;
            _sessions = sessions;
        }

        public GenerateCuidsResponse GenerateCuids(GenerateCuidsRequest request)
        {
            _sessions.Checked(request.SessionID);
            return new GenerateCuidsResponse { cuid = Enumerable.Range(0, request.numCuids).Select(i => PlatformStore.NewCuid()).ToArray() };
        }

        /// <summary>
        /// The objects of a path, in pages of the size the options ask for (all in one page
        /// otherwise): the first page, or the page that a page's address (#page=N) names, with
        /// the addresses of all pages.
        /// </summary>
        public ResponseHolder Get(string SessionID, string Path, GetOptions Options)
        {
            _sessions.Checked(SessionID);
            var page = System.Text.RegularExpressions.Regex.Match(Path ?? "", "#page=([0-9]+)$");
            var path = page.Success ? Path.Substring(0, page.Index) : Path ?? "";
            var objects = _store.Get(path);
            int size = Options != null && Options.PageSizeSpecified && Options.PageSize > 0 ? Options.PageSize : System.Math.Max(objects.Count, 1);
            int count = System.Math.Max((objects.Count + size - 1) / size, 1);
            int index = page.Success ? int.Parse(page.Groups[1].Value) : 0;
            return new ResponseHolder
            {
                InfoObjects = Holder(objects.Skip(index * size).Take(size).ToArray()),
                PagingDetails = new PagingDetails
                {
                    ResultSize = objects.Count,
                    PageSize = size,
                    PageCount = count,
                    PageInfo = Enumerable.Range(0, count).Select(i => new PageInfo { PageNumber = i + 1, PageURI = path + "#page=" + i }).ToArray(),
                },
            };
        }

        public void Create(string SessionID, InfoObjects InfoObjects, CreateOptions Options)
        {
            _sessions.Checked(SessionID);
            foreach (var info in InfoObjects?.InfoObject ?? new InfoObject[0])
            {
                info.Owner = info.Owner ?? _store.UserOf(SessionID);
                _store.Create(info);
            }
        }

        public void Update(string SessionID, InfoObjects InfoObjects)
        {
            _sessions.Checked(SessionID);
            foreach (var info in InfoObjects?.InfoObject ?? new InfoObject[0])
            {
                _store.Update(info);
            }
        }

        public int Delete(string SessionID, InfoObjects InfoObjects)
        {
            _sessions.Checked(SessionID);
            return (InfoObjects?.InfoObject ?? new InfoObject[0]).Sum(info => _store.Delete(info));
        }

        public string StartSingleDownload(string SessionID, string ObjectCuid, int FileIndex, FileOptions FileOptions)
        {
            _sessions.Checked(SessionID);
            // FileIndex and FileOptions are ignored here: each object holds at most one file, and
            // that file is what every download gives.
            return _store.StartDownload(ObjectCuid);
        }

        /// <summary>The rest of the file from the reference position, in one piece.</summary>
        public DownloadFileResponse DownloadFile(DownloadFileRequest request)
        {
            _sessions.Checked(request.SessionID);
            var content = _store.Download(request.DownloadID);
            // The whole rest comes back at once with EndOfFile set, so a client reading in a loop
            // gets everything on its first call. The platform may instead send a file in several
            // pieces.
            var from = (int)(request.ReferencePosition ?? 0);
            var rest = content.Skip(from).ToArray();
            return new DownloadFileResponse(new DownloadStatus { BinaryData = rest, NextReferencePosition = from + rest.Length, EndOfFile = true });
        }

        public void FinishDownload(string SessionID, string DownloadID)
        {
            _sessions.Checked(SessionID);
            _store.FinishDownload(DownloadID);
        }

        public string StartUpload(string SessionID)
        {
            _sessions.Checked(SessionID);
            return _store.StartUpload();
        }

        public UploadFileResponse UploadFile(UploadFileRequest request)
        {
            _sessions.Checked(request.SessionID);
            _store.Upload(request.UploadID, request.BinaryData);
            return new UploadFileResponse(new UploadStatus { UploadID = request.UploadID });
        }

        public UploadStatus FinishSingleUpload(string SessionID, string UploadID, string FileName, string CUID, int FileIndex, FileOptions FileOptions)
        {
            _sessions.Checked(SessionID);
            _store.FinishUpload(UploadID, CUID);
            return new UploadStatus { UploadID = UploadID };
        }

        public InfoObjects GetMyFavoritesFolder(string SessionID, GetOptions Options) =>
            Own(SessionID, "FavoritesFolder");

        public InfoObjects GetMyPersonalCategory(string SessionID, GetOptions Options) =>
            Own(SessionID, "PersonalCategory");

        private InfoObjects Own(string session, string kind)
        {
            var info = _store.OwnObject(_store.UserOf(_sessions.Checked(session)), kind);
            if (info == null)
            {
                throw Faults.Create("NotFound", "The user has no object of the kind " + kind + ".");
            }
            return Holder(info);
        }

        private static InfoObjects Holder(params InfoObject[] objects) => new InfoObjects { InfoObject = objects };
    }
}
