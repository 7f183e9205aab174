/*
 * Connects the host's Excel integration to an analysis add-in. SetExcelApplicationInStartup stores
 * the Excel application and its host wrapper in the shared LoaderGlobals, then registers a
 * worksheet type with this plugin as its handler. The four Configure methods first ask
 * CheckIfStartUpNeedsToGetCancelled, whose answer is cached, and return early if startup is
 * cancelled; otherwise they build commands, ribbon, context menu or backstage entries. Most
 * workbook, sheet, window and taskpane callbacks are forwarded to the callback handler that
 * AoConnect exposes, and range arguments are rewrapped through the wrapper factory first.
 * ExecuteAction merges the action XML with connection and user elements into one launcher element
 * and passes it to Launch.
 */
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Framework.BPF;
using DrameVel.Cof.Framework.Extensions.Excel;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Plugin.Excel;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace dramevel.ip.bi.pioneer.cofloaderplugin
{
    /// <summary>
    /// The class is exported twice: through MEF as a BPF action handler, and through the host's
    /// plugin export as an Excel plugin under the given identifier.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(DrameVel.Cof.Framework.BPF.IBpfActionHandler))]
    [PluginExport(typeof(IExcelPlugin), "dramevel.ip.bi.pioneer")]
    public sealed class ExcelPlugin : OfficePlugin,
                                      IExcelPlugin,
                                      IPluginExcelEvents,
                                      IPluginExcelWorkbookNewSheetEvent,
                                      IPluginExcelWorkbookAfterSaveEvent,
                                      IPluginExcelWorkbookBeforePrintEvent,
                                      IPluginCofTaskPane,
                                      IPluginBeforeTaskPaneDispose,
                                      IPluginOwnership,
                                      IPluginWorksheetTypeChanged,
                                      DrameVel.Cof.Framework.BPF.IBpfActionHandler,
                                      DrameVel.Cof.Interfaces.Plugin.Excel.IPluginExcelAutoSave,
                                      DrameVel.Cof.Interfaces.Plugin.Excel.IExcelPluginEditModeChangedEvent
    {
        /// <summary>
        /// The factory to create wrapper for Excel.
        /// </summary>
        private IExcelWrapperFactory? _excelWrapperFactory;

        /// <summary>
        /// Gets the factory to create wrapper for Excel
        /// </summary>
        private IExcelWrapperFactory? WrapperFactory => _excelWrapperFactory ??= _aoConnect as IExcelWrapperFactory;

        #region IExcelPlugin

        /// <summary>
        /// Method for Excel to pass the instance of Excel and the control to the Plugin.
        /// </summary>
        /// <param name="iCofExcelApplication">The current Excel application object</param>
        public void SetExcelApplicationInStartup(ICofExcelApplication iCofExcelApplication)
        {
            // The globals are assigned before SetApplicationInStartup runs, so anything it reads
            // through LoaderGlobals already sees the application and the host wrapper.
            LoaderGlobals.ExcelApplication = iCofExcelApplication.ExcelApplication;
            LoaderGlobals.CofApplication = iCofExcelApplication;
            SetApplicationInStartup();
            // Registers the worksheet type held in LoaderGlobals.AoWorksheetType, with this
            // instance passed as its plugin.
            iCofExcelApplication.RegisterWorksheetType(LoaderGlobals.AoWorksheetType, this);
        }

        #endregion

        #region IPlugin

        /// <summary>
        /// Please do not use the core directly within this call
        /// </summary>
        public override void ConfigureCommands(DrameVel.Cof.Interfaces.CustomUI.Commands.ICommandFactory iFactory)
        {
            // When startup is cancelled, no commands are attached and the language-change handler
            // is never subscribed, so later language changes do not refresh this plugin's UI.
            if (CheckIfStartUpNeedsToGetCancelled())
            {
                return;
            }

            // The subscription is made here, so only a startup that was not cancelled reacts to UI
            // language changes.
            LocalisationGlobals.Locale.SapUiLanguageChangedEvent += Locale_SapUiLanguageChangedEvent;
            // One command is created and attached for each listed IdMsoEnum value. A value that is
            // absent from this list gets no command from this method.
            CreateAndAttachCommand(IdMsoEnum.SignIn, iFactory);
            CreateAndAttachCommand(IdMsoEnum.SignOut, iFactory);
            CreateAndAttachCommand(IdMsoEnum.CreateConnection, iFactory);
            CreateAndAttachCommand(IdMsoEnum.OpenBi, iFactory);
            CreateAndAttachCommand(IdMsoEnum.DiscardBackendChanges, iFactory);
            CreateAndAttachCommand(IdMsoEnum.Refresh, iFactory);
            CreateAndAttachCommand(IdMsoEnum.Expand, iFactory);
            CreateAndAttachCommand(IdMsoEnum.Collapse, iFactory);
            CreateAndAttachCommand(IdMsoEnum.FilterMem, iFactory);
            CreateAndAttachCommand(IdMsoEnum.BookmarkMem, iFactory);
            CreateAndAttachCommand(IdMsoEnum.NavigateMem, iFactory);
            CreateAndAttachCommand(IdMsoEnum.BackMem, iFactory);
            CreateAndAttachCommand(IdMsoEnum.ExcludeMem, iFactory);
            CreateAndAttachCommand(IdMsoEnum.CopyMemOutside, iFactory);
            CreateAndAttachCommand(IdMsoEnum.AuditRaw, iFactory);
            CreateAndAttachCommand(IdMsoEnum.AuditFormatted, iFactory);
            CreateAndAttachCommand(IdMsoEnum.FilterKym, iFactory);
            CreateAndAttachCommand(IdMsoEnum.BookmarkKym, iFactory);
            CreateAndAttachCommand(IdMsoEnum.NavigateKym, iFactory);
            CreateAndAttachCommand(IdMsoEnum.ExcludeKym, iFactory);
        }

        private void Locale_SapUiLanguageChangedEvent()
        {
            // Language options are reloaded before the ribbon, backstage and context-menu update
            // services run.
            common.utils.CoLanguageOptions.Reload();
            RibbonLanguageUpdateService.Update();
            BackstageLanguageUpdateService.Update();
            ContextMenuLanguageUpdateService.Update();
        }

        /// <summary>
        /// Please do not use the core directly within this call
        /// </summary>
        public override void ConfigureRibbonMenu(IRibbonFactory iFactory)
        {
            if (CheckIfStartUpNeedsToGetCancelled())
            {
                return;
            }

            // The configurator gets the same RibbonLanguageUpdateService that Update is called on
            // below, and Init returns the entries grouped by key.
            UiConfig.ExcelRibbonConfigurator entryConfigurator = new UiConfig.ExcelRibbonConfigurator(iFactory, RibbonLanguageUpdateService);
            Dictionary<string, List<RibbonEntry>> plainRibbonEntries = entryConfigurator.Init();
            // For the ribbon, Update runs after Init has created the entries and before they are
            // added to the dictionary.
            RibbonLanguageUpdateService.Update();
            foreach (var entryGroup in plainRibbonEntries)
            {
                foreach (var ribbonEntry in entryGroup.Value)
                {
                    // Each entry is filed under its group key. A group with an empty list adds
                    // nothing.
                    AddControlToDictionary(entryGroup.Key, ribbonEntry);
                }
            }
        }

        /// <summary>
        /// Please do not use the core directly within this call
        /// </summary>
        public override void ConfigureContextMenu(IContextMenuFactory iFactory)
        {
            if (CheckIfStartUpNeedsToGetCancelled())
            {
                return;
            }

            // Built the same way as the ribbon, except that Update on the context-menu service
            // runs only after all entries have been added.
            UiConfig.ExcelContextMenuConfigurator configurator = new UiConfig.ExcelContextMenuConfigurator(iFactory, ContextMenuLanguageUpdateService);
            Dictionary<string, List<RibbonEntry>> plainEntries = configurator.Init();
            foreach (var entryGroup in plainEntries)
            {
                foreach (var ribbonEntry in entryGroup.Value)
                {
                    AddControlToDictionary(entryGroup.Key, ribbonEntry);
                }
            }
            ContextMenuLanguageUpdateService.Update();
        }

        /// <summary>
        /// Please do not use the core directly within this call
        /// </summary>
        public override void ConfigureBackstage(DrameVel.Cof.Interfaces.CustomUI.Backstage.IBackstageFactory iFactory)
        {
            if (CheckIfStartUpNeedsToGetCancelled())
            {
                return;
            }

            // The current IsActivated value is passed in, so the backstage is built for the
            // activation state at this moment.
            UiConfig.ExcelBackstageConfigurator backstageConfigurator = new UiConfig.ExcelBackstageConfigurator(iFactory, BackstageLanguageUpdateService, this.IsActivated);
            Dictionary<string, List<RibbonEntry>> plainRibbonEntries = backstageConfigurator.Init();
            BackstageLanguageUpdateService.Update();
            foreach (var entryGroup in plainRibbonEntries)
            {
                foreach (var ribbonEntry in entryGroup.Value)
                {
                    // Entries in the group keyed CONTROL_TRIGGERING_PLUGIN_ACTIVATION go into
                    // ControlsTriggeringPluginActivation instead of the control dictionary.
                    if (entryGroup.Key.Equals(CONTROL_TRIGGERING_PLUGIN_ACTIVATION))
                    {
                        // The "as" cast adds null for a control that does not implement
                        // ISupportVisibleProperty.
                        ControlsTriggeringPluginActivation.Add(ribbonEntry.Control as ISupportVisibleProperty);
                        if (ribbonEntry.Control is DrameVel.Cof.Interfaces.CustomUI.Backstage.IBackstageButton button)
                        {
                            // Backstage buttons in the activation group get
                            // OfficePlugin_OnButtonAction attached to their button action.
                            button.OnButtonAction += OfficePlugin_OnButtonAction;
                        }
                    }
                    else
                    {
                        AddControlToDictionary(entryGroup.Key, ribbonEntry);
                    }
                }
            }
        }

        /// <summary>
        /// Checks if plugin is a sleep in the startup (to avoid delay during the startup)
        /// </summary>
        /// <returns>True if the startup is cancelled</returns>
        public override bool CheckIfStartUpNeedsToGetCancelled()
        {
            // StartUpCancelled is a nullable flag where null means not yet decided. Once it is
            // set, every later call returns the same answer without checking the workbook again.
            if (StartUpCancelled.HasValue == true)
            {
                return StartUpCancelled.Value;
            }

            // Recovers the interop application from the host wrapper when only CofApplication has
            // been set, for example when this check runs before the interop application has been
            // stored.
            if (LoaderGlobals.ExcelApplication == null && LoaderGlobals.CofApplication != null)
            {
                if (LoaderGlobals.CofApplication is ICofExcelApplication cofExcelApp)
                {
                    LoaderGlobals.ExcelApplication = cofExcelApp.ExcelApplication;
                }
            }

            if (LoaderGlobals.ExcelApplication == null)
            {
                // This return leaves StartUpCancelled unset, so a later call decides again once an
                // Excel application is available.
                return false;
            }

            ICofWorkbook? cofWorkbook = null;
            var activeWorkbook = LoaderGlobals.ExcelApplication?.ActiveWorkbook;
            if (activeWorkbook != null)
            {
                // With no active workbook, cofWorkbook stays null and the workbook counts as not
                // embedded.
                cofWorkbook = WorkbookCache.GetCofWorkbook(activeWorkbook, true);
            }

            bool isEmbedded = false;
            if (cofWorkbook != null)
            {
                // Embedded information is cached per workbook. On the first check, IsEmbedded is
                // computed and stored under the workbook's FullName, and Item2 of the result is
                // read as the embedded flag in both branches.
                if (!WorkbookCache.HasEmbeddedInfo(cofWorkbook))
                {
                    var embeddedInfo = activeWorkbook.IsEmbedded();
                    WorkbookCache.SetEmbeddedInfo(activeWorkbook.FullName, embeddedInfo.Item1, embeddedInfo.Item2);
                    isEmbedded = embeddedInfo.Item2;
                }
                else
                {
                    isEmbedded = WorkbookCache.GetEmbeddedInfo(cofWorkbook).Item2;
                }
            }

            var excelApp = LoaderGlobals.ExcelApplication;
            var utilitiesConfiguration = new common.Configuration.UtilitiesConfiguration();
            // Startup is cancelled for an embedded workbook, or when Excel is not under user
            // control and automated Office is not supported. For example, UserControl false with
            // SupportAutomatedOffice false cancels, while UserControl true with a non-embedded
            // workbook never cancels, whatever the configuration says.
            if (isEmbedded || (!excelApp.UserControl && !utilitiesConfiguration.SupportAutomatedOffice.Value))
            {
                StartUpCancelled = true;
                common.Logging.CoLogger.Write("AO Startup cancelled because Excel is running in embedded mode.", common.Logging.CoLogger.Severity.Verbose, null);
            }
            else
            {
                StartUpCancelled = false;
            }

            return StartUpCancelled.Value;
        }

        public override bool HasDocumentContent(DrameVel.Cof.Interfaces.Office.ICofDocument iCofDocument)
        {
            // A new LoaderServices is created on each call. A document that is not an ICofWorkbook
            // is passed on as null by the "as" cast.
            var loaderServices = new LoaderServices(LoaderGlobals.ExcelApplication);

            return loaderServices.HasActiveWorkbookLegacyContent(iCofDocument as ICofWorkbook);
        }

        #endregion

        #region IPluginExcelEvents

        public void SheetActivate(ICofWorksheet worksheet)
        {
            // Events are forwarded only while AoConnect and its handler exist; otherwise the
            // null-conditional call drops them silently.
            NotifiableOfficeEvents?.SheetActivate(worksheet);
        }

        public void SheetDeactivate(ICofWorksheet worksheet)
        {
            NotifiableOfficeEvents?.SheetDeactivate(worksheet);
        }

        public void SheetBeforeDoubleClick(ICofWorksheet worksheet, ICofRange target, ref bool cancel)
        {
            if (NotifiableOfficeEvents == null)
            {
                return;
            }

            // The host range is unwrapped to its interop Range and wrapped again through
            // CreateRange. The result is null if no wrapper factory is available.
            var iWrappedRange = this.CreateRange(target.Range);
            NotifiableOfficeEvents.SheetBeforeDoubleClick(worksheet, iWrappedRange, ref cancel);
        }

        public void SheetChange(ICofWorksheet worksheet, ICofRange target)
        {
            if (NotifiableOfficeEvents == null)
            {
                return;
            }

            // Same rewrapping as for double-click. Without a handler the change is dropped before
            // any wrapper is created.
            var iWrappedRange = this.CreateRange(target.Range);
            NotifiableOfficeEvents.SheetChange(worksheet, iWrappedRange);
        }

        public void SheetSelectionChange(ICofWorksheet worksheet, ICofRange target)
        {
            if (NotifiableOfficeEvents == null)
            {
                return;
            }

            var iWrappedRange = this.CreateRange(target.Range);
            NotifiableOfficeEvents.SheetSelectionChange(worksheet, iWrappedRange);
        }

        public void WorkbookBeforeSave(ICofWorkbook workbook, bool saveUI, ref bool cancel)
        {
            if (NotifiableOfficeEvents == null)
            {
                return;
            }

            // Without a handler, cancel keeps the value Excel passed in, so the save proceeds as
            // requested.
            NotifiableOfficeEvents.WorkbookBeforeSave(workbook, saveUI, ref cancel);
        }

        public void WorkbookAfterSave(ICofWorkbook workbook, bool success)
        {
            NotifiableOfficeEvents?.WorkbookAfterSave(workbook, success);
        }

        public void EditModeChanged(bool enabled)
        {
            NotifiableOfficeEvents?.EditModeChanged(enabled);
        }

        public void WorkbookBeforePrint(ICofWorkbook workbook, ref bool cancel)
        {
            NotifiableOfficeEvents?.WorkbookBeforePrint(workbook, ref cancel);
        }

        public void WorkbookBeforeClose(ICofWorkbook workbook, ref bool cancel)
        {
            NotifiableOfficeEvents?.WorkbookBeforeClose(workbook, ref cancel);
        }

        public void WorkbookActivate(ICofWorkbook workbook)
        {
            NotifiableOfficeEvents?.WorkbookActivate(workbook);
        }

        public void WorkbookOpen(ICofWorkbook workbook)
        {
            NotifiableOfficeEvents?.WorkbookOpen(workbook);
        }

        /// <summary>
        /// Deactivation is not forwarded, so the handler gets no notice when a workbook loses
        /// focus.
        /// </summary>
        public void WorkbookDeactivate(ICofWorkbook workbook)
        {
        }

        /// <summary>
        /// New sheets are not forwarded. Only NewWorkbook and the other workbook events reach the
        /// handler.
        /// </summary>
        public void WorkbookNewSheet(ICofWorkbook workbook, ICofWorksheet worksheet)
        {
        }

        public void WorkbookClosed(ICofWorkbook workbook)
        {
            NotifiableOfficeEvents?.WorkbookClosed(workbook);
        }

        public void NewWorkbook(ICofWorkbook workbook)
        {
            NotifiableOfficeEvents?.NewWorkbook(workbook);
        }

        public void WindowActivate(ICofWorkbook workbook, Microsoft.Office.Interop.Excel.Window interopWindow)
        {
            // Neither the workbook nor the interop window is passed on; the handler is only told
            // that a window was activated.
            NotifiableOfficeEvents?.WindowActivate();
        }

        public void PluginSleep()
        {
            // Sleep and wake-up are passed straight to the handler, if there is one.
            NotifiableOfficeEvents?.PluginSleep();
        }

        public void PluginWakeUp()
        {
            NotifiableOfficeEvents?.PluginWakeUp();
        }

        #endregion

        #region IPluginTaskpane

        public void ShouldShowPane()
        {
            // Showing and hiding the pane is delegated entirely to the handler; nothing happens
            // when it is absent.
            NotifiableOfficeEvents?.ShowTaskpane();
        }

        public void ShouldHidePane()
        {
            NotifiableOfficeEvents?.HideTaskpane();
        }

        /// <summary>
        /// Callback indicating that the taskpane's visible state has been toggled.
        /// </summary>
        /// <param name="pressed">True if taskpane is pressed/shown, False if taskpane is unpressed/hidden</param>
        public void PaneToggleStateChanged(bool pressed)
        {
            // Guard against being called before command manager is initialised.
            if (common.main.CoSession.Instance?.CommandManager?.MainCommandProcessor == null)
            {
                // With no command processor there is no command whose state could be mirrored, so
                // the call is ignored.
                return;
            }

            // Looks up the ShowTaskpane command and copies the pane state into its ToggleState, so
            // the toggle matches the pane. A missing command is skipped.
            var command = common.main.CoSession.Instance.CommandManager.MainCommandProcessor.GetCommand(common.utils.CoSharedConstants.ShowTaskpane);
            if (command != null)
            {
                command.ToggleState = pressed;
            }
        }

        /// <summary>
        /// Function to check if the visibility of the pane
        /// </summary>
        /// <returns>True if the pane is visible</returns>
        public bool IsPaneVisible()
        {
            // Reports false when there is no handler, and the handler is only asked when it
            // exists.
            return NotifiableOfficeEvents != null && NotifiableOfficeEvents.IsTaskpaneVisible();
        }

        /// <summary>
        /// Is called just before the taskpane is disposed (in the final unload).
        /// </summary>
        public void BeforeTaskpaneDispose()
        {
            // Disposal is forwarded to AoConnect itself, not to its callback handler.
            if (this.AoConnect != null)
            {
                this.AoConnect.BeforeTaskpaneDispose();
            }
        }

        #endregion

        public void WorksheetTypeChanged(ICofWorksheet worksheet, ICofWorksheetType previousType, ICofWorksheetType currentType)
        {
            // Type changes for worksheets, including the type registered at startup, reach the
            // handler together with the previous and current types.
            NotifiableOfficeEvents?.WorksheetTypeChanged(worksheet, previousType, currentType);
        }

        #region IPluginExcel 2007, 2010

        /// <summary>
        /// Calculation, sheet deletion and right-click events are received but not forwarded.
        /// </summary>
        public void AfterCalculate()
        {
        }

        public void SheetBeforeDelete(ICofWorksheet worksheet)
        {
        }

        public void SheetBeforeRightClick(ICofWorksheet worksheet, ICofRange target, ref bool cancel)
        {
        }

        public void SheetCalculate(ICofWorksheet worksheet)
        {
            // Unlike AfterCalculate, per-sheet calculation is forwarded to the handler.
            NotifiableOfficeEvents?.SheetCalculate(worksheet);
        }

        #endregion

        #region Properties

        private IExcelCallbackHandler NotifiableOfficeEvents
        {
            // Read from AoConnect on every access, so forwarding follows whatever AoConnect
            // currently holds and yields null whenever AoConnect is null.
            get { return AoConnect?.NotifiableOfficeEvents; }
        }
        #endregion

        #region Wrapper handling

        /// <summary>
        /// Expects an interop range object, returns an ICofRange object. Returns null
        /// if the WrapperFactory is null.
        /// </summary>
        /// <param name="range">The interop range</param>
        public object? CreateRange(Microsoft.Office.Interop.Excel.Range range)
        {
            // WrapperFactory casts _aoConnect to IExcelWrapperFactory and caches the result.
            // Because ??= assigns only while the field is null, a failed cast is tried again on
            // the next access.
            return WrapperFactory?.CreateRangeWrap(range);
        }

        /// <summary>
        /// Creates an ICofWindow object based off an interop Excel window.
        /// </summary>
        /// <param name="window">The interop Excel window</param>
        public object? CreateWindow(Microsoft.Office.Interop.Excel.Window window)
        {
            // Like CreateRange, this returns null when _aoConnect does not implement
            // IExcelWrapperFactory.
            return WrapperFactory?.CreateWindow(window);
        }
        #endregion

        /// <summary>
        /// Executes the given action
        /// </summary>
        /// <param name="bpfAction">The serialized BpfAction</param>
        /// <param name="locale">The language locale</param>
        /// <param name="bpfConnectionInfo">The connection information of the action</param>
        public void ExecuteAction(string bpfAction, string locale, BpfConnectionInfo bpfConnectionInfo)
        {
            // The plugin is switched to Active before any of the XML is parsed.
            SetMode(PluginModeEnum.Active);

            // XElement.Parse throws on malformed input, and the same applies to the payload parsed
            // below.
            XElement actionXElement = XElement.Parse(bpfAction);

            XElement innerXElement = XElement.Parse(bpfConnectionInfo.Payload);
            // Elements are matched by local name, so namespaces are ignored and only the first
            // match is used. A missing element gives null.
            XElement? connectionInfo = innerXElement.Descendants().FirstOrDefault(x => x.Name.LocalName == "Connection");
            XElement? userInfo = innerXElement.Descendants().FirstOrDefault(x => x.Name.LocalName == "User");

            // LINQ to XML ignores null content. With all three parts present, the result is
            // AnalysisLauncher containing the action, then Connection, then User, in that order.
            XElement launcherXElement = new XElement("AnalysisLauncher", actionXElement, connectionInfo, userInfo);

            Launch(launcherXElement);
        }

        public bool SupportsExcelAutoSave(ICofWorkbook wb)
        {
            // Auto-save is allowed when there is no handler; otherwise the handler decides for the
            // given workbook.
            return (NotifiableOfficeEvents == null || NotifiableOfficeEvents.SupportsExcelAutoSave(wb));
        }
    }
}
