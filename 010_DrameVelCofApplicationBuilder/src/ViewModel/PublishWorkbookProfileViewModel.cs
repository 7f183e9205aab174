/*
 * Runs a dialog that embeds a profile into a set of Office files chosen by the user, or removes an
 * embedded profile from them. The constructor fixes the mode: a non-null profile means embedding
 * and null means removal, and every label, help text, message and the apply command's handler
 * follow from that mode and the current Office application. Files are added through the file
 * browser command and dropped by the delete command. The apply command gets a CollectionViewSource
 * over the targets and handles its view one target at a time on background tasks, while the loop
 * updates CurrentProcess. A token source made for each run, together with _isRunning, lets one
 * button either cancel a running batch or close the dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Win32;

using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using System.Drawing;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Framework;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    /// <summary>
    /// Provides logics for publishing a workbook profile.
    /// </summary>
    class PublishWorkbookProfileViewModel : CofViewModelBase
    {
        /// <summary>
        /// Instance of PublicationType
        /// </summary>
        private readonly PublicationType _actionType;

        /// <summary>
        /// Instance of ProfileViewModel
        /// </summary>
        private readonly ProfileViewModel _profile;

        /// <summary>
        /// storage of entered password
        /// </summary>
        private readonly ProtectionPasswordStorage _protectionPasswordStorage;

        /// <summary>
        /// Field indicating whether publishing is currently running.
        /// </summary>
        private bool _isRunning;

        /// <summary>
        /// Field containing the label of the cancel button.
        /// </summary>
        private string _cancelLabel;

        /// <summary>
        /// Field containing the label of the process that is currently running.
        /// </summary>
        private string _currentProcess;

        /// <summary>
        /// Field indicating whether an error occurred during publishing.
        /// </summary>
        private bool _hasError;

        /// <summary>
        /// Field indicating whether the publication was successfully finished.
        /// </summary>
        private bool _isSuccessFull;

        /// <summary>
        /// Field containing the file browser command.
        /// </summary>
        private RelayCommand _openFileBrowserCommand;

        /// <summary>
        /// Field containing the delete profile target command.
        /// </summary>
        private RelayCommand<IProfileTargetViewModel> _deleteProfileTargetCommand;

        /// <summary>
        /// Field containing the apply command.
        /// </summary>
        private ICommand _applyCommand;

        /// <summary>
        /// Field containing the cancel command.
        /// </summary>
        private ICommand _cancelCommand;

        /// <summary>
        /// Field containing the source of cancellation tokens.
        /// </summary>
        private CancellationTokenSource _cancelTokenSource;

        /// <summary>
        /// Field containing publication targets.
        /// </summary>
        private readonly ObservableCollection<IProfileTargetViewModel> _publicationTargets = new ObservableCollection<IProfileTargetViewModel>();

        /// <summary>
        /// Creates a new instance of <see cref="PublishWorkbookProfileViewModel"/>.
        /// </summary>
        /// <param name="profile">The profile.</param>
        public PublishWorkbookProfileViewModel(ProfileViewModel profile)
        {            
            // The profile may be null, which only happens in removal mode; members that read
            // _profile, such as the publication branch of Title and ApplyProfile, are only reached
            // in publication mode.
            _profile = profile;
            // One password storage instance is shared by every target created by the file browser
            // command, so all targets of this dialog get the same storage.
            _protectionPasswordStorage = new ProtectionPasswordStorage();

            // The mode is chosen only by whether a profile was passed in, and it never changes
            // afterwards. Because of this the apply command and all texts can be built once and
            // cached.
            _actionType = profile != null ? PublicationType.Publication : PublicationType.Deletion;

            // The button starts as Close because nothing is running yet. BeforeBatchProcess
            // switches it to Cancel and AfterBatchProcess switches it back, matching the two
            // branches of CancelAction.
            _cancelLabel = LocalisationGlobals.CofTexts.GetLocalizedText("btn.Close", "Close");
        }

        #region properties

        /// <summary>
        /// Gets the title.
        /// </summary>
        public string Title
        {
            get
            {
                // The title depends on both the mode and the host Office application. For example,
                // embedding a profile named Sales while running in Word gives "Embed 'Sales' in
                // one or more Documents", with the name filled into {0}.
                if (_actionType == PublicationType.Publication)
                {
                    switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                    {
                        case OfficeApplicationEnum.Excel:
                            return LocalisationGlobals.CofTexts.GetLocalizedText("tit.ApplyProfileToXl", "Embed '{0}' in one or more Workbooks", _profile.Name);
                        case OfficeApplicationEnum.PowerPoint:
                            return LocalisationGlobals.CofTexts.GetLocalizedText("tit.ApplyProfileToPpt", "Embed '{0}' in one or more Presentations", _profile.Name);
                        case OfficeApplicationEnum.Word:
                            return LocalisationGlobals.CofTexts.GetLocalizedText("tit.ApplyProfileToWord", "Embed '{0}' in one or more Documents", _profile.Name);

                    }
                }
                else
                {
                    // Removal titles have no placeholder, so they don't need the profile, which is
                    // null in this mode.
                    switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                    {
                        case OfficeApplicationEnum.Excel:
                            return LocalisationGlobals.CofTexts.GetLocalizedText("tit.RemoveProfileFromExcel", "Remove Profile from Workbooks");
                        case OfficeApplicationEnum.PowerPoint:
                            return LocalisationGlobals.CofTexts.GetLocalizedText("tit.RemoveProfileFromPpt", "Remove Profile from Presentations");
                        case OfficeApplicationEnum.Word:
                            return LocalisationGlobals.CofTexts.GetLocalizedText("tit.RemoveProfileFromWord", "Remove Profile from Documents");
                    }
                }

                // This is reached for any Office application other than Excel, PowerPoint or Word.
                // In that case the title is empty rather than null, unlike the private message
                // properties below, which return null.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the help text.
        /// </summary>
        public string HelpText => _actionType == PublicationType.Publication ? PublishProcessSelectionHelpText : _actionType == PublicationType.Deletion ? RemoveProcessSelectionHelpText : string.Empty;

        /// <summary>
        /// Gets or sets the local name of the cancel button.
        /// </summary>
        public string CancelButtonLabel
        {
            get => _cancelLabel;
            // SetProperty raises the change notification, so the bound button text follows the
            // running state when BeforeBatchProcess or AfterBatchProcess sets this.
            set => SetProperty(() => CancelButtonLabel, ref _cancelLabel, value);
        }

        /// <summary>
        /// Gets the local name of the ok button.
        /// </summary>
        public string OkButtonLabel => _actionType == PublicationType.Publication ? LocalisationGlobals.CofTexts.GetLocalizedText("btn.PublishProfile", "Embed Profile") :
                                       _actionType == PublicationType.Deletion ? LocalisationGlobals.CofTexts.GetLocalizedText("btn.RemoveProfile", "Remove Profile") : string.Empty;

        /// <summary>
        /// Gets the publication targets.
        /// </summary>
        public ObservableCollection<IProfileTargetViewModel> PublicationTargets => _publicationTargets;

        /// <summary>
        /// Gets or sets the current process.
        /// </summary>
        public string CurrentProcess
        {
            get => _currentProcess;
            // This is the single status line shown to the user. It is overwritten at each step,
            // target and final outcome, so it only ever shows the latest state.
            set => SetProperty(() => CurrentProcess, ref _currentProcess, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether an error occurred during publishing.
        /// </summary>
        public bool HasError
        {
            get => _hasError;
            // HasError and IsSuccessFull are always set together by the batch methods. Both are
            // false while a run is in progress, which BeforeBatchProcess ensures.
            set => SetProperty(() => HasError, ref _hasError, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the publication was successfully finished.
        /// </summary>
        public bool IsSuccessFull
        {
            get => _isSuccessFull;
            set => SetProperty(() => IsSuccessFull, ref _isSuccessFull, value);
        }
        #endregion

        #region commands

        /// <summary>
        /// Gets the file browser command.
        /// </summary>
        public ICommand OpenFileBrowserCommand
        {
            get
            {
                // The command is created lazily on first access and cached, so the view always
                // binds to the same instance.
                if (_openFileBrowserCommand != null)
                {
                    return _openFileBrowserCommand;
                }

                _openFileBrowserCommand = new RelayCommand( () =>
                    {                       
                        // Multiselect lets one dialog add several targets at once; each chosen
                        // file becomes its own target view model.
                        OpenFileDialog openFileDlg = new OpenFileDialog
                        {
                            Multiselect = true
                        };

                        // The filter's "?" wildcard matches exactly one character. For example,
                        // *.xl?x matches both .xlsx and .xltx, and *.xl?m matches .xlsm and .xltm.
                        // An unknown Office application leaves the filter unset.
                        switch(FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                        {
                            case OfficeApplicationEnum.Excel: 
                                openFileDlg.Filter = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.XlWorkbookFilter", "Microsoft Excel Workbooks (*.xl?x, *.xl?m) | *.xl?x; *.xl?m");
                                break;
                            case OfficeApplicationEnum.PowerPoint:
                                openFileDlg.Filter = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PptPresentationFilter", "Microsoft PowerPoint Presentations (*.pp?x, *.pp?m, *.potx, *.potm, *.thmx) | *.pp?x; *.pp?m; *.potx; *.potm; *.thmx");
                                break;
                            case OfficeApplicationEnum.Word:
                                openFileDlg.Filter = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.WordDocumentFilter", "Microsoft Word Documents (*.do?x, *.do?m) | *.do?x; *.do?m");
                                break;
                        }                        

                        // ShowDialog returns a nullable bool, so comparing with true treats both
                        // false and null as a cancelled dialog.
                        if (openFileDlg.ShowDialog() == true)
                        {                            
                            foreach (string fileName in openFileDlg.FileNames)
                            {                                
                                // Each target is built with the dialog's current mode, so it knows
                                // whether it will be used for embedding or for removal.
                                IProfileTargetViewModel newProfileTarget = new LocalProfileTargetViewModel(fileName, _actionType, _protectionPasswordStorage);
                                // Files that are already listed are skipped, so opening the same
                                // file twice leaves a single entry.
                                if (!TargetAlreadyExists(newProfileTarget))
                                {
                                    _publicationTargets.Add(newProfileTarget);
                                }
                            }
                        }
                    });
                return _openFileBrowserCommand;
            }
        }

        /// <summary>
        /// Checks whether a profile target already exists in publication targets.
        /// </summary>
        /// <param name="newProfileTarget">Target to be checked.</param>
        /// <returns>True if exists.</returns>
        private bool TargetAlreadyExists(IProfileTargetViewModel newProfileTarget)
        {            
            // Duplicates are judged by the targets' own Equals. A new view model for an already
            // listed file is skipped only if that comparison treats the two as equal.
            return _publicationTargets.Any(t => t.Equals(newProfileTarget));
        }

        /// <summary>
        /// Gets the delete profile target command.
        /// </summary>
        public ICommand DeleteProfileTargetCommand
        {
            get
            {
                // The command is created lazily like the file browser command. It takes the target
                // to drop as its parameter, usually the row the delete button belongs to.
                if (_deleteProfileTargetCommand == null)
                {
                    _deleteProfileTargetCommand = new RelayCommand<IProfileTargetViewModel>(
                        (IProfileTargetViewModel profileTarget) =>
                        {
                            // ObservableCollection.Remove returns false and does nothing when the
                            // target isn't in the list, so a stale or null parameter has no
                            // effect.
                            _publicationTargets.Remove(profileTarget);
                        });
                }

                return _deleteProfileTargetCommand;
            }
        }

        /// <summary>
        /// Gets the apply command.
        /// </summary>
        public ICommand ApplyCommand
        {
            get
            {
                if (_applyCommand == null)
                {
                    // The handler is chosen once from the mode, so one bound command performs
                    // either embedding or removal. Both handlers share the same CanExecute check.
                    _applyCommand = _actionType == PublicationType.Publication ?
                                    new RelayCommand<CollectionViewSource>(ApplyProfile, CanApplyProfile) :
                                    new RelayCommand<CollectionViewSource>(RemoveProfiles, CanApplyProfile);
                }

                return _applyCommand;
            }
        }

        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        public ICommand CancelCommand => _cancelCommand ?? (_cancelCommand = new RelayCommand(CancelAction));

        /// <summary>
        /// Cancels the action.
        /// </summary>
        private void CancelAction()
        {
            // _isRunning is true only between BeforeBatchProcess and AfterBatchProcess, and that
            // is the only window in which _cancelTokenSource is live and not disposed.
            if (_isRunning)
            {
                // Cancel(true) uses throwOnFirstException. The token is only checked between
                // steps, so the target currently being worked on finishes its call unless it
                // watches the token itself. The loop then gets an OperationCanceledException and
                // calls PublicationCanceled.
                _cancelTokenSource.Cancel(true);

                HasError = true;
                IsSuccessFull = false;
                // This message shows that cancelling is in progress. PublicationCanceled replaces
                // it with the final "has been canceled" text once the running loop notices the
                // cancellation.
                CurrentProcess = _actionType == PublicationType.Publication ? LocalisationGlobals.CofTexts.GetLocalizedText("msg.CancelingPublication", "The embedding process is being canceled...") : LocalisationGlobals.CofTexts.GetLocalizedText("msg.CancelingDeletion", "The remove process is being canceled...");
            }
            else
            {
                // When idle, the same button closes the dialog using the base class's Close.
                Close();
            }
        }

        /// <summary>
        /// Publication has been canceled.
        /// </summary>
        private void PublicationCanceled()
        {
            // This final state for a cancelled run is reported as an error. Targets already
            // processed before the cancellation keep their changes.
            HasError = true;
            IsSuccessFull = false;
            CurrentProcess = _actionType == PublicationType.Publication ? LocalisationGlobals.CofTexts.GetLocalizedText("msg.PublicationCanceled", "The embedding process has been canceled.") : LocalisationGlobals.CofTexts.GetLocalizedText("msg.DeletionCanceled", "The remove process has been canceled.");
        }

        /// <summary>
        /// Determines whether the profile can be appliyed.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <returns><c>true</c> if the profile can be applyed; otherwise, <c>false</c>.</returns>
        private static bool CanApplyProfile(CollectionViewSource collection) => collection != null && !collection.View.IsEmpty;

        /// <summary>
        /// Performs a step before the batch process start.
        /// </summary>
        private void BeforeBatchProcess()
        {
            // The flags and label are reset before any work starts, so the outcome of a previous
            // run isn't shown while a new one is in progress.
            HasError = false;
            IsSuccessFull = false;
            CancelButtonLabel = LocalisationGlobals.CofTexts.GetLocalizedText("btn.Cancel", "Cancel");
            // _isRunning is set last. Cancel only has an effect once this is true, and by then the
            // token source has already been created by the caller.
            _isRunning = true;
        }

        /// <summary>
        /// Performs steps after the batch process is done.
        /// </summary>
        private void AfterBatchProcess()
        {
            CancelButtonLabel = LocalisationGlobals.CofTexts.GetLocalizedText("btn.Close", "Close");
            // The token source is disposed after every run, including cancelled and failed ones,
            // and each run creates a fresh one. _isRunning is cleared right after, so CancelAction
            // won't touch the disposed source.
            _cancelTokenSource.Dispose();
            _isRunning = false;
        }

        /// <summary>
        /// Removes the profiles.
        /// </summary>
        /// <param name="collection">The collection.</param>
        private async void RemoveProfiles(CollectionViewSource collection)
        {
            // A new source is needed for each run, because a cancelled token stays cancelled and
            // the previous source was disposed in AfterBatchProcess.
            _cancelTokenSource = new CancellationTokenSource();
            CancellationToken cancelToken = _cancelTokenSource.Token;

            try
            {
                BeforeBatchProcess();

                // The targets are copied from the view, not from PublicationTargets, so they run
                // in the order the view displays them and only those that pass its filter. The
                // copy also keeps later edits to the list from affecting the loop.
                List<IProfileTargetViewModel> sortedTargets = collection.View.Cast<IProfileTargetViewModel>().ToList();
                bool hasError = false;
                // The local flag collects failures across all targets, and the bound HasError is
                // set only once after the loop. One failing target doesn't stop the others.
                for (int targetIndex = 0; targetIndex < sortedTargets.Count; targetIndex++)
                {
                    IProfileTargetViewModel currentTarget = sortedTargets[targetIndex];

                    // Targets marked as ignored are skipped during removal and don't count as
                    // errors. The embedding loop has no such check.
                    if (!currentTarget.IsIgnored)
                    {
                        try
                        {
                            CurrentProcess = LocalisationGlobals.CofTexts.GetLocalizedText("msg.DeletingProfileFrom", "Removing the profile from '{0}'...", currentTarget.TargetName);
                            // The removal runs on a background task, and control returns here
                            // between targets so that CurrentProcess can update on screen. If the
                            // token is already cancelled, StartNew's task is cancelled without
                            // running, and the await throws OperationCanceledException.
                            await Task.Factory.StartNew(() => RemoveProfile(currentTarget, cancelToken), cancelToken);
                        }
                        catch (OperationCanceledException)
                        {
                            PublicationCanceled();
                            // Returning here still runs the outer finally, so AfterBatchProcess
                            // restores the Close label, disposes the source and clears _isRunning.
                            return;
                        }
                        finally
                        {
                            // A target's failure is detected from its ErrorMessage, not from an
                            // exception, so the target is expected to record errors itself. This
                            // check runs even on cancellation, but the value is then ignored
                            // because the method returns.
                            if (!string.IsNullOrEmpty(currentTarget.ErrorMessage))
                            {
                                hasError = true;
                            }
                        }
                    }

                }

                // For example, with three targets where only the second sets ErrorMessage, the run
                // ends with HasError true, IsSuccessFull false and the partial removal message.
                // Ignored targets never affect this result.
                if (hasError)
                {
                    HasError = true;
                    IsSuccessFull = false;
                    CurrentProcess = RemoveErrorMessage;
                }
                else
                {
                    HasError = false;
                    IsSuccessFull = true;
                    CurrentProcess = RemoveSuccessMessage;
                }
            }
            finally
            {
                // This runs on every exit path: a normal finish, the cancellation return, or any
                // other exception leaving the loop.
                AfterBatchProcess();
            }
        }

        /// <summary>
        /// Performs the publishing of the profile.
        /// </summary>
        /// <param name="collection">The collection.</param>
        private async void ApplyProfile(CollectionViewSource collection)
        {
            // As with removal, each run gets its own source, which AfterBatchProcess disposes in
            // the outer finally.
            _cancelTokenSource = new CancellationTokenSource();
            CancellationToken cancelToken = _cancelTokenSource.Token;

            try                     
            {
                string customUiXml;
                string serializedProfile;

                BeforeBatchProcess();

                // The UI XML and the serialized profile are produced once per run and shared by
                // all targets. If either step fails, no target is touched.
                try
                {
                    CurrentProcess = LocalisationGlobals.CofTexts.GetLocalizedText("msg.GenerateCustomUi", "Generating the custom user interface for profile '{0}'...", _profile.Profile.Name);
                    // The two preparation steps run one after the other on background tasks. Each
                    // is awaited before the next starts, so a cancellation between them skips
                    // serialization.
                    Task<string> generateCustomUiTask = Task<string>.Factory.StartNew(() => GenerateCustomUi(cancelToken), cancelToken);
                    await generateCustomUiTask;

                    Task<string> serializeProfileTask = Task<string>.Factory.StartNew(() => SerializeProfile(cancelToken), cancelToken);
                    await serializeProfileTask;

                    // Both tasks are finished at this point, so reading Result doesn't block.
                    customUiXml = generateCustomUiTask.Result;
                    serializedProfile = serializeProfileTask.Result;
                }
                catch (OperationCanceledException)
                {
                    PublicationCanceled();
                    return;
                }
                catch(Exception ex)
                {
                    // Any other failure during preparation is logged and shown as the publication
                    // error message. The return still runs the outer finally.
                    TraceLog.Error(ApplicationBuilderLogCategory.Default, ex);
                    HasError = true;
                    IsSuccessFull = false;
                    CurrentProcess = PublicationErrorMessage;
                    return;
                }


                // Like removal, this processes the view's current order and filter, using a copy
                // taken once.
                List<IProfileTargetViewModel> sortedTargets = collection.View.Cast<IProfileTargetViewModel>().ToList();
                bool hasError = false;
                for (int targetIndex = 0; targetIndex < sortedTargets.Count; targetIndex++)
                {
                    IProfileTargetViewModel currentTarget = sortedTargets[targetIndex];
                    // The image map is read from the profile's custom UI again for each target and
                    // passed along with the shared XML and serialized profile.
                    IDictionary<string, Image> imageInfo = _profile.Profile.CofCustomUi.GetAllImageInfo();

                    try
                    {                        
                        CurrentProcess = LocalisationGlobals.CofTexts.GetLocalizedText("msg.PublishingProfileTo", "Embedding the profile to '{0}'...", currentTarget.TargetName);
                        // The same UI XML and serialized profile strings go to every target. Only
                        // the cancellation ends the loop early; per-target failures are read from
                        // ErrorMessage in the finally below.
                        await Task.Factory.StartNew(() => GeneratePartContent(currentTarget, customUiXml, imageInfo, serializedProfile, cancelToken), cancelToken);
                    }
                    catch (OperationCanceledException)
                    {
                        PublicationCanceled();
                        return;
                    }                    
                    finally
                    {
                        if (!string.IsNullOrEmpty(currentTarget.ErrorMessage))
                        {
                            hasError = true;
                        }
                    }
                }

                // For example, if two of five targets record an ErrorMessage, the run ends with
                // HasError true and the "embedded only in some" message, while the other three
                // keep the embedded profile.
                if (hasError)
                {
                    HasError = true;
                    IsSuccessFull = false;
                    CurrentProcess = PublicationErrorMessage;
                }
                else
                {
                    HasError = false;
                    IsSuccessFull = true;
                    CurrentProcess = PublicationSuccessMessage;
                }
            }
            finally
            {
                AfterBatchProcess();
            }
        }

        /// <summary>
        /// Removes the profile from specific target.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="cancelToken">The cancel token.</param>
        /// <exception cref="OperationCanceledException"></exception>
        private static void RemoveProfile(IProfileTargetViewModel target, CancellationToken cancelToken)
        {            
            // The token is passed to the target and checked again afterwards. A cancellation that
            // arrives during this call therefore surfaces right after it returns, which stops the
            // loop before the next target.
            target.RemoveEmbeddedProfile(cancelToken);           
            cancelToken.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// Generates a custom ui with a given cancel token.
        /// </summary>
        /// <param name="cancelToken">The cancel token.</param>
        /// <returns>The custom ui xml.</returns>        
        private string GenerateCustomUi(CancellationToken cancelToken)
        {
            // The check comes after the work, so a cancellation during generation throws once the
            // XML has been built, and the result is discarded.
            string customUiXml = _profile.Profile.CofCustomUi.GetCustomUiXml();
            cancelToken.ThrowIfCancellationRequested();

            return customUiXml;
        }

        /// <summary>
        /// The profile is turned into a string once per run on a background task. The check after
        /// it lets a cancellation stop the run before any target is changed.
        /// </summary>
        private string SerializeProfile(CancellationToken cancelToken)
        {
            string serializedProfile = _profile.Profile.SerializeAsString();
            cancelToken.ThrowIfCancellationRequested();

            return serializedProfile;
        }

        /// <summary>
        /// Generates the part content with a given cancel token.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="customUi">The custom ui xml.</param>
        /// <param name="imageInfo">The image info.</param>
        /// <param name="cancelToken">The cancel token.</param>
        private static void GeneratePartContent(IProfileTargetViewModel target, string customUi, IDictionary<string, Image> imageInfo, string serializedProfile, CancellationToken cancelToken)
        {            
            // The target writes the generated content itself. The check that follows makes a
            // cancellation during this call throw afterwards and end the loop before the next
            // target.
            target.GeneratePartContent(customUi, imageInfo, serializedProfile, cancelToken);
             cancelToken.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// Gets the remove process selection help text.
        /// </summary>
        private string RemoveProcessSelectionHelpText
        {
            get
            {
                // Help texts return null for an Office application other than Excel, PowerPoint or
                // Word. HelpText itself only falls back to an empty string when the mode matches
                // neither publication nor deletion.
                switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                {
                    case OfficeApplicationEnum.Excel:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SelectDeletionTargetsXl", "Select the workbook(s) for which you want to remove the profile");
                    case OfficeApplicationEnum.PowerPoint:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SelectDeletionTargetsPpt", "Select the presentation(s) for which you want to remove the profile");
                    case OfficeApplicationEnum.Word:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SelectDeletionTargetsWord", "Select the document(s) for which you want to remove the profile");
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the publish process selection help text.
        /// </summary>
        private string PublishProcessSelectionHelpText
        {
            get
            {
                switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                {
                    case OfficeApplicationEnum.Excel:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SelectXlPubTargets", "Select the workbook(s) in which you want to embed the profile");
                    case OfficeApplicationEnum.PowerPoint:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SelectPptPubTargets", "Select the presentation(s) in which you want to embed the profile");
                    case OfficeApplicationEnum.Word:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SelectWordPubTargets", "Select the document(s) in which you want to embed the profile");
                }

                return null;
            }
        }

        /// <summary>
        /// Gets publication success message.
        /// </summary>
        private string PublicationSuccessMessage
        {
            get
            {
                // This is only shown when the local error flag stayed false for every processed
                // target.
                switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                {
                    case OfficeApplicationEnum.Excel:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("msg.PubSucceededXl", "The profile has been successfully embedded in the specified workbook(s).");
                    case OfficeApplicationEnum.PowerPoint:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("msg.PubSucceededPpt", "The profile has been successfully embedded in the specified presentation(s).");
                    case OfficeApplicationEnum.Word:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("msg.PubSucceededWord", "The profile has been successfully embedded in the specified document(s).");
                }

                return null;
            }
        }

        /// <summary>
        /// Gets publication error message.
        /// </summary>
        private string PublicationErrorMessage
        {
            get
            {
                // This text is also used when preparation fails and no target was processed,
                // because the catch in ApplyProfile reports that case the same way.
                switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                {
                    case OfficeApplicationEnum.Excel:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("msg.PubWithErrorXl", "The profile has been embedded only in some of the specified workbook(s).");
                    case OfficeApplicationEnum.PowerPoint:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("msg.PubWithErrorPpt", "The profile has been embedded only in some of the specified presentation(s).");
                    case OfficeApplicationEnum.Word:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("msg.PubWithErrorWord", "The profile has been embedded only in some of the specified document(s).");
                }

                return null;
            }
        }

        /// <summary>
        /// Gets remove success message.
        /// </summary>
        private string RemoveSuccessMessage
        {
            get
            {
                // Like the other message properties, this chooses the text from the host Office
                // application and returns null for any other value.
                switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                {
                    case OfficeApplicationEnum.Excel:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("msg.DeletionSuccessXl", "The profile has been successfully removed from the specified workbook(s).");
                    case OfficeApplicationEnum.PowerPoint:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("msg.DeletionSuccessPpt", "The profile has been successfully removed from the specified presentation(s).");
                    case OfficeApplicationEnum.Word:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("msg.DeletionSuccessWord", "The profile has been successfully removed from the specified document(s).");
                }

                return null;
            }
        }

        /// <summary>
        /// Gets remove error message.
        /// </summary>
        private string RemoveErrorMessage
        {
            get
            {
                // This is used when at least one non-ignored target recorded an ErrorMessage
                // during removal.
                switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                {
                    case OfficeApplicationEnum.Excel:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("msg.DeletionErrorXl", "The profile has been removed only in some of the specified workbook(s).");
                    case OfficeApplicationEnum.PowerPoint:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("msg.DeletionErrorPpt", "The profile has been removed only in some of the specified presentation(s).");
                    case OfficeApplicationEnum.Word:
                        return LocalisationGlobals.CofTexts.GetLocalizedText("msg.DeletionErrorWord", "The profile has been removed only in some of the specified document(s).");
                }

                return null;
            }
        }

        #endregion
    }
}
