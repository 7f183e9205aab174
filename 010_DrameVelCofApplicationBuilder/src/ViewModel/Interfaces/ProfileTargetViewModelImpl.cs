/*
 * Represents one target document that receives an embedded profile or loses one. Subclasses say
 * where the document lives and how to download and upload it. This base runs the download, process
 * and upload steps, records the run's status and error message, and derives a status icon from
 * them. The document's initial Custom UI status is read lazily from TargetPath and cached until a
 * run finishes. Two targets are equal when their type, name and directory match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using DrameVel.Cof.Core;
using DrameVel.Cof.Core.CustomUI;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces
{
    /// <summary>
    /// Base implementation of <see cref="IProfileTargetViewModel"/> for abstract usage.
    /// </summary>
    internal abstract class ProfileTargetViewModelImpl : CofViewModelBase, IProfileTargetViewModel
    {
        #region Attributes

        /// <summary>
        /// Passed to the publication manager for both embedding and removal.
        /// </summary>
        private readonly ProtectionPasswordStorage _protectionPasswordStorage;
        /// <summary>
        /// Either Publication or Deletion; it selects the error texts, the IsIgnored rule and the
        /// warnings in StatusImage.
        /// </summary>
        private readonly PublicationType _actionType;
        /// <summary>
        /// Null means not yet read. The finally block of every run clears it, so the next read
        /// inspects the document again after the run.
        /// </summary>
        private CustomUiStatusEnum? _initialCustomUiState;
        private string _error;
        private ProfilePublicationStatus _publicationStatus;

        #endregion

        #region Construction

        protected ProfileTargetViewModelImpl(PublicationType actionType, ProtectionPasswordStorage protectionPasswordStorage)
        {
            _actionType = actionType;
            _protectionPasswordStorage = protectionPasswordStorage;
        }

        #endregion Construction

        #region Properties

        public abstract string TargetPath { get; }
        public abstract string TargetName { get; }
        public abstract string TargetDirectory { get; }

        public abstract ProfileTargetType TargetType { get; }

        protected abstract string DownloadRemoteDocument();
        protected abstract void UploadRemoteDocument();

        /// <summary>
        /// The first read calls CustomUiHelper on TargetPath and caches the result; later reads
        /// return the cached value until a run clears it or the setter replaces it.
        /// </summary>
        protected CustomUiStatusEnum InitialCustomUiStatus
        {
            get
            {
                if (_initialCustomUiState != null)
                {
                    return _initialCustomUiState.Value;
                }

                _initialCustomUiState = CustomUiHelper.GetCustomUiStatusFromWorkbook(this.TargetPath);

                return _initialCustomUiState.Value;
            }
            set
            {
                _initialCustomUiState = value;
            }
        }

        /// <summary>
        /// Only a removal aimed at a document with no Custom UI is ignored; a publication is never
        /// ignored.
        /// </summary>
        public bool IsIgnored
        {
            get
            {
                return _actionType == PublicationType.Deletion && InitialCustomUiStatus == CustomUiStatusEnum.NoCustomUi;
            }
        }

        public string TargetTypeDescription
        {
            get { return TargetType.Description(); }
        }

        /// <summary>
        /// Each change also raises StatusImage, because the icon is derived from the status.
        /// </summary>
        public ProfilePublicationStatus PublicationStatus
        {
            get { return _publicationStatus; }
            private set
            {
                SetProperty(() => this.PublicationStatus, ref _publicationStatus, value);
                RaisePropertyChanged("StatusImage");
            }
        }

        public string ErrorMessage
        {
            get { return _error; }
            set { this.SetProperty(() => ErrorMessage, ref _error, value); }
        }

        /// <summary>
        /// Before a run, a SAP add-in Custom UI yields no icon. For a publication, no Custom UI
        /// yields no icon; otherwise the getter sets ErrorMessage to a replacement warning and
        /// returns the warning icon. For a removal, a missing or third-party Custom UI is warned
        /// about. After completion, any error message shows the error icon, otherwise success.
        /// Every other status shows the refresh icon. For example, removal from an
        /// AppBuilderCustomUi document before starting returns null.
        /// </summary>
        public string StatusImage
        {
            get
            {
                switch(this._publicationStatus)
                {
                    case ProfilePublicationStatus.NotStarted:
                        if (InitialCustomUiStatus == CustomUiStatusEnum.SapAddInCustomui)
                        {
                            return null;
                        }

                        if (_actionType == PublicationType.Publication && InitialCustomUiStatus == CustomUiStatusEnum.NoCustomUi)
                        {
                            //Can be published, no need of a status image.
                            return null;
                        }

                        if (_actionType == PublicationType.Publication)
                        {
                            //Warn user about possible embedded profile or Custom UI replacement.
                            ErrorMessage = InitialCustomUiStatus == CustomUiStatusEnum.AppBuilderCustomUi
                                ? LocalisationGlobals.CofTexts.GetLocalizedText("ttp.ContainsEmbeddedprofile", "'{0}' already contains an embedded profile, which will be replaced by the profile you are about to embed.", this.TargetName)
                                : LocalisationGlobals.CofTexts.GetLocalizedText("ttp.ContainsCustomUi", "'{0}' already contains a Custom UI, which will be replaced by the profile you are about to embed.", this.TargetName);
                            return "/Framework;component/Images/Icons/Warning.png";
                        }

                        if (InitialCustomUiStatus == CustomUiStatusEnum.NoCustomUi)
                        {
                            //Warn that target does not contains Custom UI and will be ignored.
                            ErrorMessage = LocalisationGlobals.CofTexts.GetLocalizedText("ttp.NoCustomUi", "'{0}' does not contain any Custom UI. It will be ignored.", this.TargetName);
                            return "/Framework;component/Images/Icons/Warning.png";
                        }

                        if (InitialCustomUiStatus != CustomUiStatusEnum.AppBuilderCustomUi)
                        {
                            //Warn user about a third-party Custom UI. Can be deleted.
                            ErrorMessage = LocalisationGlobals.CofTexts.GetLocalizedText("ttp.OtherCustomUi", "'{0}' contains a third-party Custom UI.", this.TargetName);
                            return "/Framework;component/Images/Icons/Warning.png";
                        }

                        return null;

                    case ProfilePublicationStatus.Completed:
                        if (!string.IsNullOrEmpty(this.ErrorMessage))
                        {
                            return "/Framework;component/Images/Icons/Error.png";
                        }

                        return "/Framework;component/Images/Icons/Success.png";

                    default:
                        return "/Framework;component/Images/Icons/Refresh.png";
                }
            }
        }

        #endregion

        #region Publie methods

        /// <summary>
        /// Captures the publishing arguments in a delegate that the shared run applies to the
        /// downloaded local copy of the document.
        /// </summary>
        public void GeneratePartContent(string customUiContent, IDictionary<string, Image> imageInfo, string serializedProfile, CancellationToken cancelToken)
        {
            Action<string> publisher = delegate(string localFilePath) { ProfilePublicationManagerFactory.PublicationManager.PublishProfile(localFilePath, customUiContent, serializedProfile, imageInfo, null, _protectionPasswordStorage); };
            this.ExecuteTargetProcess(publisher, cancelToken);
        }

        /// <summary>
        /// Same run as GeneratePartContent, with a delegate that removes the profile from the local
        /// copy.
        /// </summary>
        public void RemoveEmbeddedProfile(CancellationToken cancelToken)
        {
            Action<string> remover = delegate(string localFilePath) { ProfilePublicationManagerFactory.PublicationManager.RemoveProfile(localFilePath, _protectionPasswordStorage); };
            this.ExecuteTargetProcess(remover, cancelToken);
        }

        #endregion

        #region Operator

        public override bool Equals(object obj)
        {
            // Any profile target can compare equal, and names and
            // directories are compared case-insensitively.
            var otherTarget = obj as ProfileTargetViewModelImpl;

            if (otherTarget == null)
            {
                return false;
            }

            return otherTarget.TargetType == this.TargetType &&
                string.Compare(otherTarget.TargetName, this.TargetName, StringComparison.InvariantCultureIgnoreCase) == 0 &&
                string.Compare(otherTarget.TargetDirectory, this.TargetDirectory, StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        public override int GetHashCode()
        {
            return (int)TargetType ^ TargetName.GetHashCode() ^ TargetDirectory.GetHashCode();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sets Running and clears the error, then downloads, processes and uploads. Each step
        /// catches its own failures, stores a step-specific message through ManageException and
        /// returns early. Cancellation is checked between steps and after the upload, and it
        /// propagates to the outer handler. The finally block always clears the cached Custom UI
        /// status and sets Completed, so StatusImage shows error or success.
        /// </summary>
        private void ExecuteTargetProcess(Action<string> doExecuteProcess, CancellationToken cancelToken)
        {
            try
            {
                this.PublicationStatus = ProfilePublicationStatus.Running;

                this.ErrorMessage = null;

                string originalDocumentLocalFilePath;
                try
                {
                    originalDocumentLocalFilePath = this.DownloadRemoteDocument();
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is rethrown rather than reported as a download error, so the
                    // outer handler can write the cancel message.
                    throw;
                }
                catch (Exception ex)
                {
                    this.ManageException(LocalisationGlobals.CofTexts.GetLocalizedText("msg.TargetDownloadError", "An error has occurred while trying to download the remote file '{0}'.", this.TargetName), ex);
                    return;
                }

                // Cancellation requested during the download stops the run before the document is
                // modified.
                cancelToken.ThrowIfCancellationRequested();

                try
                {
                    doExecuteProcess(originalDocumentLocalFilePath);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    string message = _actionType == PublicationType.Publication
                        ? LocalisationGlobals.CofTexts.GetLocalizedText("msg.ErrorWrittingCustomUi", "An error has occurred while trying to embed the profile in '{0}'.", this.TargetName)
                        : LocalisationGlobals.CofTexts.GetLocalizedText("msg.ErrorDeletingProfile", "An error has occurred while trying to remove the profile from '{0}'.", this.TargetName);
                    this.ManageException(message, ex);
                    return;
                }

                // Cancellation requested during processing stops the run before anything is
                // uploaded.
                cancelToken.ThrowIfCancellationRequested();

                try
                {
                    this.UploadRemoteDocument();
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    this.ManageException(LocalisationGlobals.CofTexts.GetLocalizedText("msg.TargetUploadError", "An error has occurred while trying to upload the remote file '{0}'.", this.TargetName), ex);
                    return;
                }

                cancelToken.ThrowIfCancellationRequested();
            }
            catch (OperationCanceledException)
            {
                // The cancel message is stored before rethrowing. Because the finally block then
                // sets Completed with a non-empty ErrorMessage, a cancelled run ends with the
                // error icon.
                this.ErrorMessage = _actionType == PublicationType.Publication
                    ? LocalisationGlobals.CofTexts.GetLocalizedText("msg.PublicationCanceled", "The embedding process has been canceled.")
                    : LocalisationGlobals.CofTexts.GetLocalizedText("msg.DeletionCanceled", "The remove process has been canceled.");

                throw;
            }
            catch (Exception ex)
            {
                // Catches failures outside the three guarded steps; it logs them and shows only
                // the top-level message.
                TraceLog.Error(ApplicationBuilderLogCategory.Default, ex);
                this.ErrorMessage = ex.Message;
            }
            finally
            {
                this._initialCustomUiState = null;
                this.PublicationStatus = ProfilePublicationStatus.Completed;
            }
        }

        /// <summary>
        /// Appends the message of the exception and of each inner exception on new lines. For
        /// example, message M with exception "a" whose inner exception is "b" gives "M", "a", "b"
        /// on three lines. The log receives the base message and the exception, while ErrorMessage
        /// receives the full chain.
        /// </summary>
        private void ManageException(string message, Exception ex)
        {
            string detailedMessage = message;
            Exception innerEx = ex;
            while (innerEx != null)
            {
                detailedMessage += Environment.NewLine + innerEx.Message;

                innerEx = innerEx.InnerException;
            }

            TraceLog.Error(ApplicationBuilderLogCategory.Default, message, ex);

            this.ErrorMessage = detailedMessage;
        }

        #endregion
    }
}
