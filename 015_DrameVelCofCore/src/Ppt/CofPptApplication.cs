/*
 * Adapts PowerPoint's Application object to the COF application model. It keeps one
 * ICofPresentation wrapper per interop Presentation in a dictionary that GetCofPresentation fills
 * on demand through the injected factory. PptApplication must be set before Initialize, which
 * creates the exception service, reads the host version and subscribes to the save, open and
 * new-presentation events. Before a save, the wrapper writes its serialized data into the
 * presentation. After an open, plugins that have content in the document are activated and an
 * optional one-time refresh runs. Exceptions in the handlers are passed to the exception service
 * or logged, never thrown back to PowerPoint.
 */
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Serializing;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Ppt;
using DrameVel.Cof.Interfaces.Profiling;
using DrameVel.Cof.Interfaces.Utils;
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.PowerPoint;

namespace DrameVel.Cof.Core.Ppt
{
    public class CofPptApplication : CofApplication, ICofPptApplication
    {
        /// <summary>
        /// This class only adds to this dictionary; closing a presentation does not remove its
        /// wrapper here.
        /// </summary>
        private readonly Dictionary<Microsoft.Office.Interop.PowerPoint.Presentation, ICofPresentation> _presentationDictionary;

        public Microsoft.Office.Interop.PowerPoint.Application PptApplication
        {
            get;
            set;
        }

        public IHandleExceptionService HandleExceptionService { get; set; }

        public CofPptApplication(ICofPresentationFactory iPresentationFactory, IPluginsTaskFactory iPluginsTaskFactory, ICommandFactory iCommandFactory, IRibbonFactory iRibbonFactory, IContextMenuFactory iContextMenuFactory, IBackstageFactory iBackstageFactory, DrameVel.Cof.Interfaces.Office.ICofTaskPaneManager iTaskPaneManager, IReleaseInfo iReleaseInfo,
            IProfilingService iProfilingService)
            : base(iPluginsTaskFactory, iCommandFactory, iRibbonFactory, iContextMenuFactory, iBackstageFactory, iTaskPaneManager, iReleaseInfo, iProfilingService)
        {
            _presentationDictionary = new Dictionary<Microsoft.Office.Interop.PowerPoint.Presentation, ICofPresentation>();

            // Tells the base CofApplication that this host is PowerPoint.
            _officeApplication = OfficeApplicationEnum.PowerPoint;
            PresentationFactory = iPresentationFactory;
        }

        private ICofPresentationFactory PresentationFactory
        {
            get;
            set;
        }

        /// <summary>
        /// Reads the version of the host and listens to its presentation events.
        /// </summary>
        public void Initialize()
        {
            // The service is created here, not in the constructor. Until Initialize runs,
            // HandleExceptionService is null unless it was set through its public setter.
            HandleExceptionService = new ServiceAdapter.HandleExceptionService();
            _officeVersion = new Office.OfficeUtils().GetVersionFromApplicationVersion(PptApplication.Version);
            // Each call to Initialize subscribes again, so calling it twice would run every
            // handler twice per event.
            PptApplication.PresentationBeforeSave += PptApplication_PresentationBeforeSave;
            PptApplication.AfterPresentationOpen += PptApplication_AfterPresentationOpen;
            PptApplication.AfterNewPresentation += PptApplication_AfterNewPresentation;
        }

        private void PptApplication_PresentationBeforeSave(Microsoft.Office.Interop.PowerPoint.Presentation Pres, ref bool Cancel)
        {
            try
            {
                // Cancel is never set, so the save goes ahead even if serialization fails.
                GetCofPresentation(Pres).SerializeCofPresentationAndWriteItToPresentation();
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
        }

        public void CheckActivePresentationAfterStartup()
        {
            try
            {
                // PowerPoint's ActivePresentation can throw when no presentation window exists.
                // That case is caught below and only logged at Info level.
                var pres = PptApplication.ActivePresentation;
                if (pres != null)
                {
                    var cofPres = GetCofPresentation(pres);
                    this.PluginsTaskFactory.CreateActivatePluginsThatHaveContentInDocumentPluginsTask(cofPres).ActivatePluginsThatHaveContentInDocument();
                }
            }
            catch (Exception ex)
            {
                TraceLog.Info(FrameworkLogCategory.Default, "not possible to access active presentation");
                TraceLog.Info(FrameworkLogCategory.Default, ex);
            }
        }

        private void PptApplication_AfterPresentationOpen(Microsoft.Office.Interop.PowerPoint.Presentation iPresentation)
        {
            try
            {
                var cofPresentation = GetCofPresentation(iPresentation) as IInternalCofPresentation;
                // This is the same activation that CheckActivePresentationAfterStartup does for a
                // presentation already open at startup.
                this.PluginsTaskFactory.CreateActivatePluginsThatHaveContentInDocumentPluginsTask(cofPresentation).ActivatePluginsThatHaveContentInDocument();
                if (cofPresentation.AutomaticRefreshAfterOpening && !cofPresentation.AutomaticRefreshAfterOpeningDone)
                {
                    // The flag is set before RefreshAll, so it stays set even if the refresh
                    // throws, and a later open event will not refresh again.
                    cofPresentation.AutomaticRefreshAfterOpeningDone = true;
                    cofPresentation.RefreshAll(false, "COF");
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Error details: ");
            }
        }

        private void PptApplication_AfterNewPresentation(Microsoft.Office.Interop.PowerPoint.Presentation iPresentation)
        {
            var dps = iPresentation.BuiltInDocumentProperties;
            // Marking a new presentation as saved means closing it untouched raises no save
            // prompt.
            iPresentation.Saved = Microsoft.Office.Core.MsoTriState.msoTrue;
        }

        /// <summary>
        /// This exposes the live dictionary, not a copy, so later additions show up through it.
        /// </summary>
        public IReadOnlyDictionary<Microsoft.Office.Interop.PowerPoint.Presentation, ICofPresentation> PresentationDictionary
        {
            get
            {
                return _presentationDictionary;
            }
        }

        public ICofPresentation ActivePresentation
        {
            get
            {
                try
                {
                    // ActivePresentation is read twice. Only this first read is guarded, and a
                    // failure here yields null.
                    if (PptApplication.ActivePresentation == null)
                    {
                        return null;
                    }
                }
                catch (Exception)
                {
                    return null;
                }

                return GetCofPresentation(PptApplication.ActivePresentation);
            }
        }

        public ICofPresentation GetCofPresentation(Microsoft.Office.Interop.PowerPoint.Presentation iPresentation)
        {
            ICofPresentation cofPresentation = null;
            // The first call for presentation P creates wrapper W through the factory and stores
            // it; later calls for P return that same W.
            if (!_presentationDictionary.TryGetValue(iPresentation, out cofPresentation))
            {
                cofPresentation = PresentationFactory.CreateCofPresentation(iPresentation);
                _presentationDictionary.Add(iPresentation, cofPresentation);
            }
            // The cached wrapper comes back only if it is a CofPresentation. Any other
            // ICofPresentation from the factory is returned as null, though it stays in the
            // dictionary.
            return cofPresentation as CofPresentation;
        }

        /// <summary>
        /// Returns null when no host is attached; otherwise returns the active presentation's
        /// wrapper, which may itself be null.
        /// </summary>
        public override ICofDocument GetOfficeActiveContainer()
        {
            if (PptApplication == null)
            {
                return null;
            }

            // ActivePresentation gives null when no presentation is open.
            return ActivePresentation;
        }
    }
}
