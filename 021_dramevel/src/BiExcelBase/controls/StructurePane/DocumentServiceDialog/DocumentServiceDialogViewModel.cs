/*
 * Drives a dialog for choosing which document application (document store) is tied to a query
 * view. The runtime constructor asks the active workbook application for the document application
 * manager of the query's system. It wraps each returned application in a bindable
 * DocumentApplication entry and preselects the one currently assigned, remembering it as the
 * previous choice. SearchText filters the entries by toggling IsVisible. OK and Cancel go through
 * the traceable dialog service, and OKHandler reports through DialogResult whether the selection
 * differs from the preselected one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.utils.Tracing;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.common.commands;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.pioneer.controls.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using java.io;
using java.util;

namespace BiExcelBase.controls.StructurePane.DocumentServiceDialog
{
    internal class DocumentServiceDialogViewModel : CloseableViewModel, ITraceableViewModel, ICnCommandEnabledDialog, ISupportDialogResult
    {

        #region Private Fields
        /// <summary>
        /// Set by SetTraceableDialogService in the runtime constructor and cleared by Dispose. The
        /// commands and ActivateForNextStepExecution use it, so they must not run before it is set
        /// or after Dispose.
        /// </summary>
        private CnTraceableDialogService _traceableDialogService;

        #endregion Private Fields

        /// <summary>
        /// Bindable wrapper around one document application: Name is read once from the wrapped
        /// object, and IsVisible is toggled by the search filter.
        /// </summary>
        internal class DocumentApplication : ViewModelBase
        {
            public string Name { get; }

            private bool _isVisible = true;
            public bool IsVisible
            {
                get { return _isVisible; }
                // Set raises PropertyChanged only when the value actually changes.
                set { Set(ref _isVisible, value); }
            }

            public IDocumentApplication BicsDocumentApplication { get; }

            public DocumentApplication(IDocumentApplication iDocumentApplication)
            {
                BicsDocumentApplication = iDocumentApplication;
                Name = BicsDocumentApplication.getName();
            }

            /// <summary>
            /// Name-only entry for the designer's sample data; outside design mode it throws.
            /// </summary>
            internal DocumentApplication(string iName)
            {
                if (!IsInDesignModeStatic)
                {
                    throw new Exception("Not allowed to use.");
                }

                Name = iName;                
            }
        }

        internal class DocumentApplicationDummy : IDocumentApplication
        {
            public string Name { get; set; }

            public bool addComment(IRsDataCell irdc, string s)
            {
                throw new NotImplementedException();
            }

            public bool addDocument(IRsDataCell irdc, InputStream @is, IDocumentApplication.MimeType idamt)
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// The two text accessors prefix the stored Name; for example, Name "Docs" yields
            /// "alternative name Docs".
            /// </summary>
            public string getAlternativeName()
            {
                return "alternative name " + Name;
            }

            public IBIResourceList getDocument(IRsDataCell irdc)
            {
                throw new NotImplementedException();
            }

            public IDocumentApplicationContext getDocumentApplicationContext()
            {
                throw new NotImplementedException();
            }

            public bool hasDocuments()
            {
                throw new NotImplementedException();
            }

            public List getRsDataCellsWithDocuments()
            {
                throw new NotImplementedException();
            }

            public bool isWriteAuthorized()
            {
                throw new NotImplementedException();
            }

            public void setContextValue(string s1, string s2)
            {
                throw new NotImplementedException();
            }

            public string getName()
            {
                return Name;
            }

            public string getText()
            {
                return "text " + Name;
            }

            public bool hasAlternativeName()
            {
                return false;
            }

            public bool hasDocument(IRsDataCell irdc)
            {
                throw new NotImplementedException();
            }

            public bool hasDocumentApplicationContext()
            {
                throw new NotImplementedException();
            }

            public bool removeDocument(IRsDataCell irdc)
            {
                throw new NotImplementedException();
            }

            public IRsDataCell getRsDtaCellByIBiResourceId(IBIResourceList ibirl)
            {
                throw new NotImplementedException();
            }

            public IDocumentApplication.MimeType getMimeType(string s)
            {
                throw new NotImplementedException();
            }

            List IDocumentApplication.getRsDataCellByIBiResourceId(int i)
            {
                throw new NotImplementedException();
            }

            public bool isDocumentable(IRsDataCell irdc)
            {
                throw new NotImplementedException();
            }

            public void removeContextValue(string s)
            {
                throw new NotImplementedException();
            }

            public IDocumentApplicationTagHandler getDocumentApplicationTagHandler()
            {
                throw new NotImplementedException();
            }

            public bool hasDocumentApplicationTag()
            {
                throw new NotImplementedException();
            }

        }

        /// <summary>
        /// True when OK closed the dialog with a changed selection. False after Cancel, or after OK
        /// with an unchanged selection. Null until either handler runs.
        /// </summary>
        public bool? DialogResult { get; private set; }
        
        public string Title { get; set; }
        
        private ObservableCollection<DocumentApplication> _documentApplications;     
        public ObservableCollection<DocumentApplication> DocumentApplications
        {
            get { return _documentApplications; }
            set { Set(ref _documentApplications, value); }
        }

        private string _searchText;        
        public string SearchText
        {
            get { return _searchText; }
            set
            {
                // execute only if new value given
                if (Set(ref _searchText, value))
                {
                    UpdateEntryVisibility();
                }
            }
        }

        public string SearchBoxWatermarkText
        {
            get { return "Filter available entries... (localize me!)"; }
        }

        private DocumentApplication _selectedDocumentApplication;        
        /// <summary>
        /// A null selection keeps the OK command disabled; the runtime constructor preselects the
        /// assigned application when one matches by name.
        /// </summary>
        public DocumentApplication SelectedDocumentApplication
        {

            get { return _selectedDocumentApplication; }
            set
            {               
                Set(ref _selectedDocumentApplication,  value);
            }
        }
         
        #region Labels
        public string OkText
        {
            get { return CoLanguageOptions.GetLocalizedText("btn.Ok", "OK"); }
        }

        public string CancelText
        {
            get { return CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel"); }
        }
        #endregion

        #region Commands

        public ICommand OkCommand
        {
            // A new RelayCommand is created on each read; WPF re-queries its CanExecute, so OK
            // becomes enabled once an entry is selected.
            get { return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand); }
        }

        private void ExecuteOkCommand()
        {
            // OK is routed through the traceable dialog service instead of closing the dialog
            // directly.
            _traceableDialogService.CallOkHandler();
        }

        private bool CanExecuteOkCommand()
        {
            // OK needs a selection as well as whatever the base close check requires.
            if (SelectedDocumentApplication == null)
                return false;
            return this.CanExecuteCloseCommand();
       }

        public ICommand CancelCommand
        {
            get { return new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand); }
        }

        private void ExecuteCancelCommand()
        {
            _traceableDialogService.CallCancelHandler();
        }

        private bool CanExecuteCancelCommand()
        {
            return this.CanExecuteCloseCommand();
        }
        #endregion Commands

        public DocumentServiceDialogViewModel()
        {
            // The parameterless constructor serves design-time data: outside the designer it
            // throws, and otherwise it fills five sample entries.
            if (!IsInDesignMode) throw new Exception("Not allowed to use.");

            if (DocumentApplications == null)
                DocumentApplications = new ObservableCollection<DocumentApplication>();
            DocumentApplications.Add(new DocumentApplication("Document Application 1"));
            DocumentApplications.Add(new DocumentApplication("Document Application 2"));
            DocumentApplications.Add(new DocumentApplication("Document Application 3"));
            DocumentApplications.Add(new DocumentApplication("Document Application 4"));
            DocumentApplications.Add(new DocumentApplication("Document Application 5"));
        }

        public DocumentServiceDialogViewModel(CrQueryView iDataSourceInfo)
        {
            // The collection is created before any early return, so bindings get a non-null list
            // even when no query view is given.
            if (DocumentApplications == null)
                DocumentApplications = new ObservableCollection<DocumentApplication>();
            // The dialog service is attached before the query view checks, so OK and Cancel are
            // wired up even when the list stays empty.
            this.SetTraceableDialogService(new CnTraceableDialogService(this));

            if (iDataSourceInfo == null)
            {
                return;
            }

            List documentApplications = null;
            IDocumentApplication assignedDocumentApplication = null;
            try
            {
                // The manager service is looked up for the system of the query's data source. The
                // cast expects the active workbook application to be a CrModelApplication, and a
                // failed cast lands in the catch below.
                IDocumentApplicationManagerService managerService =
                    ((CrModelApplication)EaSession.Instance.ActiveWbApplication)
                    .TryGetDocumentApplicationManagerService(iDataSourceInfo.DataProvider.DataSourceInfo.SystemInfo);

                // Without a manager service the dialog stays empty, and the situation is logged as
                // a warning rather than an error.
                if (managerService == null)
                {
                    CoLogger.Write(String.Format("No ApplicationManagerService available for system {0}", iDataSourceInfo.DataProvider.DataSourceInfo.SystemInfo), CoLogger.Severity.Warning, null);
                    return;
                }

                documentApplications = managerService.getDocumentApplications(iDataSourceInfo.QueryView);

                // The returned Java list is turned into an array with toArray so that foreach can
                // walk it, and each element is wrapped for binding.
                foreach (IDocumentApplication documentApp in documentApplications.toArray())
                {
                    DocumentApplications.Add(new DocumentApplication(documentApp));
                }

                // Fetched after the list is filled. Any exception here or above is logged, keeps
                // the entries already added and leaves nothing preselected.
                assignedDocumentApplication = managerService.getAssignedDocumentApplication(iDataSourceInfo.QueryView);
            }
            catch (Exception e)
            {
                CoLogger.Write("Exception occured while creating DocumentServiceDialogViewModel.", e, CoLogger.Severity.Error,
                    null);
                return;
            }

            // With an empty list, construction ends here with nothing preselected and the title
            // not assigned.
            if (documentApplications == null || documentApplications.size() == 0)
                return;

            if (assignedDocumentApplication != null)
            {
                // Matching compares getName strings rather than object references. The first entry
                // with the same name is remembered as the previous choice and selected.
                foreach (var docApp in DocumentApplications)
                {
                    if (docApp.BicsDocumentApplication.getName() == assignedDocumentApplication.getName())
                    {
                        _previousDocumentApplication = docApp;
                        SelectedDocumentApplication = docApp;
                        break;
                    }
                }
            }
            

            Title = CoLanguageOptions.GetLocalizedText("tit.SelectDocStore", "Select Document Store");
        }

        private void UpdateEntryVisibility()
        {
            // Case-insensitive substring filter: an empty or null SearchText shows every entry.
            // For example, "ION 2" keeps only "Document Application 2" visible among the sample
            // names.
            foreach (var oMem in DocumentApplications)
            {
                if (string.IsNullOrEmpty(SearchText))
                    oMem.IsVisible = true;
                else if (oMem.Name.ToLowerInvariant().Contains(SearchText.ToLowerInvariant()))
                    oMem.IsVisible = true;
                else
                    oMem.IsVisible = false;
            }
        }

        /// <summary>
        /// Command processor options for the base view model: CreateCommandProcessor and
        /// CreateOwnUndoStack have no setter and stay false, and the handlers below do nothing.
        /// </summary>
        public override string CommandProcessorName { get { return "DocumentServiceDialogCommandProcessor"; } }
        public override bool CreateCommandProcessor { get; }
        public override bool CreateOwnUndoStack { get; }
        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs) { return; }

        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs) { return; }

        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs) { return; }

        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor) { return; }

        /// <summary>
        /// The entry preselected from the assigned application, or null when none matched;
        /// OKHandler compares the selection against it.
        /// </summary>
        private DocumentApplication _previousDocumentApplication;

        public void OKHandler()
        {
            if (!CanExecuteCloseCommand())
                return;

            // Reference comparison against the preselected entry. Keeping the preselected entry
            // gives false and picking another gives true. With nothing preselected, any selection
            // gives true.
            if (_previousDocumentApplication != SelectedDocumentApplication)
            {
                DialogResult = true;
            }
            else
            {
                DialogResult = false;
            }

            this.ExecuteCloseCommand();
        }

        public void CancelHandler()
        {
            // Cancel sets false and closes only when the base close check allows it; otherwise the
            // dialog stays open and DialogResult is unchanged.
            if (this.CanExecuteCloseCommand())
            {
                DialogResult = false;
                this.ExecuteCloseCommand();
            }
        }

        public void ActivateForNextStepExecution()
        {
            _traceableDialogService.DoActivate();
        }

        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            _traceableDialogService = service;
            // Initializes the service's command infrastructure against the main command
            // processor's context, so the session's command manager must already exist.
            _traceableDialogService.InitializeCommandInfrastructure(false,
                CrSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
        }

        public void Dispose()
        {
            // Disposes the dialog service and drops it, then runs the view model cleanup; nothing
            // that uses the service may be called afterwards.
            _traceableDialogService.Dispose();
            _traceableDialogService = null;
            this.Cleanup();
        }
    }
}
