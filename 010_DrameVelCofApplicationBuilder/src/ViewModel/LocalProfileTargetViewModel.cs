/*
 * Represents a workbook on the local disk as a profile target. Its path, name and directory come
 * from a FileInfo built from the given full name. The workbook's custom UI status is read once,
 * when the object is constructed. The file is used in place: "download" returns its path and
 * "upload" does nothing.
 */
using System.IO;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.Core.CustomUI;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class LocalProfileTargetViewModel : ProfileTargetViewModelImpl
    {
        private readonly FileInfo _fileInfo;

        public LocalProfileTargetViewModel(string fileFullName, Utilities.EmbeddedProfiles.PublicationType actionType, Utils.ProtectionPasswordStorage protectionPasswordStorage)
            : base(actionType, protectionPasswordStorage)
        {
            this._fileInfo = new FileInfo(fileFullName);
            // This reads the workbook when the object is created, so the file must already exist
            // and be readable at that point.
            InitialCustomUiStatus = CustomUiHelper.GetCustomUiStatusFromWorkbook(fileFullName);
        }

        /// <summary>
        /// Full file name with extension and the path
        /// </summary>
        public override string TargetPath => this._fileInfo.FullName;
        
        /// <summary>
        /// The name includes the extension, for example "Book.xlsm" for "C:\Data\Book.xlsm".
        /// </summary>
        public override string TargetName => this._fileInfo.Name;
        
        public override string TargetDirectory => this._fileInfo.DirectoryName;
        
        public override ProfileTargetType TargetType => ProfileTargetType.Local;

        /// <summary>
        /// In the case of local profile, full file path is returned
        /// </summary>
        protected override string DownloadRemoteDocument()
        {
            return this._fileInfo.FullName;
        }

        /// <summary>
        /// The document is the local file itself, so there is nothing to transfer back.
        /// </summary>
        protected override void UploadRemoteDocument()
        {
        }
    }
}
