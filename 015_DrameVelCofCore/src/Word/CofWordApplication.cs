/*
 * Connects the core to a Word host. Once WordApplication is set, Initialize reads the host version
 * and subscribes to DocumentOpen, and CheckActivePresentationAfterStartup enables open handling
 * and replays the open for the document that is already active. Each Word Document is wrapped once
 * through the document factory and cached, so later lookups return the same wrapper. On open,
 * plugins with content in the document are activated, and documents flagged for it are refreshed,
 * with exceptions routed to HandleExceptionService. Nothing here removes entries from the cache.
 */
using System;
using System.Collections.Generic;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.ServiceAdapter;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Profiling;
using DrameVel.Cof.Interfaces.Utils;
using DrameVel.Cof.Interfaces.Word;
using Microsoft.Office.Interop.Word;

namespace DrameVel.Cof.Core.Word
{
    public class CofWordApplication : CofApplication, ICofWordApplication
    {
        public CofWordApplication(ICofWordDocumentFactory iDocumentFactory,
                                       IPluginsTaskFactory iPluginsTaskFactory,
                                       ICommandFactory iCommandFactory,
                                       IRibbonFactory iRibbonFactory,
                                       IContextMenuFactory iContextMenuFactory,
                                       IBackstageFactory iBackstageFactory,
                                       ICofTaskPaneManager iTaskPaneManager,
                                       IReleaseInfo iReleaseInfo,
                                       IProfilingService iProfilingService)
            : base(iPluginsTaskFactory, iCommandFactory, iRibbonFactory, iContextMenuFactory, iBackstageFactory, iTaskPaneManager, iReleaseInfo, iProfilingService)
        {
            _officeApplication = OfficeApplicationEnum.Word;
            DocumentFactory = iDocumentFactory;
            HandleExceptionService = new HandleExceptionService();
        }

        /// <summary>
        /// Must be set before Initialize is called, because Initialize reads Version from it and
        /// attaches the event handler.
        /// </summary>
        public Application WordApplication { get; set; }
        public IHandleExceptionService HandleExceptionService { get; set; }
        /// <summary>
        /// Stays false until CheckActivePresentationAfterStartup runs. Until then, DocumentOpen
        /// events are ignored, which is why that method replays the open for the active document.
        /// </summary>
        private bool _initialized;

        private ICofWordDocumentFactory DocumentFactory { get; set; }

        /// <summary>
        /// Reads the version of the host and listens to its document events.
        /// </summary>
        public void Initialize()
        {
            _officeVersion = new Office.OfficeUtils().GetVersionFromApplicationVersion(WordApplication.Version);
            WordApplication.DocumentOpen += WordApplication_DocumentOpen;
        }

        private Dictionary<Document, ICofWordDocument> _documentDictionary = new Dictionary<Document, ICofWordDocument>();

        private void WordApplication_DocumentOpen(Document Doc)
        {
            try
            {
                if (!_initialized || WordApplication == null || Doc == null)
                {
                    return;
                }

                // The result can be null: GetCofWordDocument casts with as, so a factory result
                // that is not a CofWordDocument comes back as null, and the refresh below checks
                // for that.
                var cofWd = GetCofWordDocument(Doc);

                PluginsTaskFactory.CreateActivatePluginsThatHaveContentInDocumentPluginsTask(cofWd).ActivatePluginsThatHaveContentInDocument();

                // Perform an automatic refresh, if the opened document has the setting for it
                if (cofWd != null && cofWd.AutomaticRefreshAfterOpening)
                {
                    cofWd.RefreshAll(false, "COF");
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
        }

        /// <summary>
        /// Check, if the current document has been opened after starting Word and initializing the COF_Core plugin.
        /// In this case, the open task may not have been called for this instance.
        /// </summary>
        public void CheckActivePresentationAfterStartup()
        {
            try
            {
                // The flag is set before ActiveDocument is read, so the replayed open passes the
                // guard. Any exception, such as ActiveDocument throwing with no document open, is
                // swallowed.
                _initialized = true;

                Document doc = WordApplication.ActiveDocument;
                if (doc != null)
                {
                    WordApplication_DocumentOpen(doc);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns a dictionary with all documents as key and the corresponding COF documents as value.
        /// </summary>
        public IReadOnlyDictionary<Document, ICofWordDocument> DocumentDictionary { get { return _documentDictionary; } }

        public ICofWordDocument ActiveWordDocument
        {
            get
            {
                try
                {

                    // Word's ActiveDocument throws when no document is open, and here that is
                    // treated the same as having no active document.
                    if (WordApplication.ActiveDocument == null)
                    {
                        return null;
                    }
                }                
                catch(Exception)
                {
                    return null;
                }

                return GetCofWordDocument(WordApplication.ActiveDocument);
            }

        }


        public ICofWordDocument GetCofWordDocument(Microsoft.Office.Interop.Word.Document iDocument)
        {
            ICofWordDocument cofDoc = null;
            // The first request for a Document creates a wrapper and stores it. Later requests
            // return the stored one. A null iDocument makes the dictionary lookup throw.
            if (!_documentDictionary.TryGetValue(iDocument, out cofDoc))
            {
                cofDoc = this.DocumentFactory.CreateCofWordDocument(iDocument);
                _documentDictionary.Add(iDocument, cofDoc);
            }
            return cofDoc as CofWordDocument;
        }

        /// <summary>
        /// Returns null when there is no host application or no active document.
        /// </summary>
        public override ICofDocument GetOfficeActiveContainer()
        {
            if (WordApplication != null)
            {
                // Guarded against ActiveDocument throwing, like ActiveWordDocument.
                return ActiveWordDocument;
            }
            return null;
        }
    }
    
}
