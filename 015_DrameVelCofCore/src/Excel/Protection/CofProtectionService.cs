using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Plugin;
using System;
using System.Collections.Generic;

namespace DrameVel.Cof.Core.Excel.Protection
{
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Extends the protection functionality of excel
    /// </summary>
    public partial class CofProtectionService : ICofProtectionService
    {
        /// <summary>
        /// Event that is raised when the protection configuration has changed
        /// </summary>
        public event EventHandler ProtectionConfigurationChanged;

        private readonly ICofExcelApplication _cofExcelApp;

        /// <summary>
        /// Default constructor
        /// </summary>
        public CofProtectionService(ICofExcelApplication cofExcelApp)
        {
            _cofExcelApp = cofExcelApp;
        }

        /// <summary>
        /// Protected function to raise the ProtectionConfigurationChanged event
        /// </summary>
        protected void OnProtectionConfigurationChanged()
        {
            // Both sender and event arguments are null, so handlers must not rely on either.
            ProtectionConfigurationChanged?.Invoke(null, null);
        }

        /// <summary>
        /// Public function to raise the ProtectionConfigurationChanged event
        /// </summary>
        public void RaiseProtectionConfigurationChangedEvent()
        {
            OnProtectionConfigurationChanged();
        }

        /// <summary>
        /// Returns a new protection helper instance
        /// </summary>
        /// <returns>A new protection helper</returns>
        public ICofProtectionHelper GetProtectionHelper()
        {
            // Each call returns a fresh helper, and callers that unlock one are expected to lock
            // that same instance again.
            return new CofExcelProtectionHelper();
        }

        /// <summary>
        /// Returns a new protection helper instance
        /// </summary>
        /// <returns>A new protection helper</returns>
        public ICofProtectionHelper GetProtectionHelper(ICofWorkbook book, bool manageProprietarySheets)
        {
            return new CofExcelProtectionHelper(book, manageProprietarySheets);
        }

        /// <summary>
        /// Returns a new protection helper instance
        /// </summary>
        /// <returns>A new protection helper</returns>
        public ICofProtectionHelper GetProtectionHelper(ICofWorkbook book)
        {
            return new CofExcelProtectionHelper(book);
        }

        /// <summary>
        /// Returns a new protection helper instance
        /// </summary>
        /// <returns>A new protection helper</returns>
        public ICofProtectionHelper GetProtectionHelper(ICofWorksheet sheet)
        {
            return new CofExcelProtectionHelper(sheet);
        }

        /// <summary>
        /// Check the protection possibilities
        /// </summary>
        /// <returns>True if a cell protection is possible, otherwise false<br/>
        /// <br>True if a worksheet protection is possible, otherwise false</br></returns>
        public void GetProtectionPossibilities(out bool canProtectWorksheet, out bool canProtectWorkbook)
        {
            // Both values are computed on every call from the current active workbook, and nothing
            // is cached.
            canProtectWorksheet = CanProtectWorksheet();
            canProtectWorkbook = CanProtectWorkbook();
        }

        /// <summary>
        /// Checks if the active Excel workbook is protected
        /// Attention: This do not means the sheets are protected! Each single sheet is treated
        /// independently of the workbook!
        /// </summary>
        /// <returns>True if the active workbook is protected, false in all cases it's not.</returns>
        public bool ActiveWorkbookIsProtected()
        {
            // Every failure to reach a workbook reports it as unprotected rather than throwing.
            if (_cofExcelApp == null)
                return false;

            ICofWorkbook cofBook = _cofExcelApp.ActiveWorkbook;
            if (cofBook?.Workbook == null)
                return false;

            return cofBook.Workbook.ProtectStructure;
        }

        /// <summary>
        /// Checks if the workbook is protected
        /// Attention: This do not means the sheets are protected! Each single sheet is treated
        /// independently of the workbook!
        /// </summary>
        /// <returns>True if the active workbook is protected, false in all cases it's not.</returns>
        public bool IsWorkbookProtected(ICofWorkbook cofWorkbook)
        {
            if (cofWorkbook?.Workbook == null)
                return false;

            return cofWorkbook.Workbook.ProtectStructure;
        }

        /// <summary>
        /// Gets Protected Sheets form the given Workbook
        /// </summary>
        /// <returns>The list of protected worksheets of the given workbook.</returns>
        public List<ICofWorksheet> GetProtectedSheets(ICofWorkbook cofWorkbook)
        {
            List<ICofWorksheet> lProtected = new List<ICofWorksheet>();

            if (cofWorkbook == null || cofWorkbook.Workbook == null)
                return lProtected;

            Excel.Sheets sheets = cofWorkbook.Workbook.Sheets;
            if (sheets == null)
                return lProtected;

            foreach (object item in sheets)
            {
                // Only real worksheets are considered; chart sheets and other members of Sheets
                // fail this pattern match and are never listed.
                if (item is Excel.Worksheet worksheet)
                {
                    try
                    {
                        // A sheet whose ProtectContents read throws is left out of the result, the
                        // opposite of the IsProtected overloads, which report such a sheet as
                        // protected.
                        if (worksheet.ProtectContents == false) // Excel.Protection.Protection.CheckSheetIsProtected(item.Worksheet) crashes with EPM
                            continue;
                    }
                    catch (Exception) // if the Workbook comes from SAP System e.g. Excel.Protection.Protection.CheckSheetIsProtected(item.Worksheet) crashes!
                    {
                        continue; // do not add the worksheet!
                    }

                    ICofWorksheet cofWorksheet = cofWorkbook.GetSheet(worksheet);
                    lProtected.Add(cofWorksheet);
                }
            }

            return lProtected;
        }

        /// <summary>
        /// Checks if the active Excel worksheet is protected
        /// </summary>
        /// <returns>True if the active worksheet is protected, false in all cases it's not.</returns>
        public bool ActiveWorksheetIsProtected()
        {
            if (_cofExcelApp == null)
                return false;

            ICofWorkbook cofBook = _cofExcelApp.ActiveWorkbook;
            if (cofBook == null)
                return false;

            try
            {
                // The sheet is read through the dynamic binder, so a sheet type without
                // ProtectContents, such as a chart sheet, throws and lands in the catch. Any
                // failure counts as protected, so the caller asks for the password rather than
                // skipping it.
                return ((dynamic)cofBook.ActiveSheet.Worksheet).ProtectContents;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Checks if the sheet is protected
        /// </summary>
        /// <returns>True if the given worksheet is protected, false in all cases it's not.</returns>
        public bool IsProtected(ICofWorksheet sheet)
        {
            if (sheet == null)
                throw new ArgumentNullException("sheet");

            try
            {
                // Same rule as for the active sheet: the property is read late-bound, and any
                // exception reports the sheet as protected rather than unprotected.
                return ((dynamic)sheet.Worksheet).ProtectContents;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Checks if the book is protected
        /// </summary>
        /// <returns>True if the given workbook is protected, false in all cases it's not.</returns>
        public bool IsProtected(ICofWorkbook book)
        {
            if (book == null)
                throw new ArgumentNullException("book");

            // Unlike IsWorkbookProtected, this throws when the wrapper has no underlying Excel
            // workbook.
            return book.Workbook.ProtectStructure;
        }

        /// <summary>
        /// Checks if protection is defined for the given worksheet.<br/>
        /// <br/>
        /// Attention:<br/>
        /// This in no way means that the worksheet/ workbook is really protected! This function is just checking the existence of a protection definition.
        /// </summary>
        /// <param name="sheet">The excel worksheet to check.</param>
        /// <returns>Returns true if a protection_definition was found. False in all other cases.</returns>
        public bool IsProtectionDefined(ICofWorksheet sheet)
        {
            if (sheet == null)
                throw new ArgumentNullException("sheet");

            // A stored configuration of type None does not count as defined, and the check then
            // falls through to the legacy plugins.
            if (sheet.Configuration.ProtectionConfiguration != null
                && sheet.Configuration.ProtectionConfiguration.ProtectionType != ProtectionTypeEnum.NoProtection)
            {
                return true; //we have a protection defined in our current implementation
            }

            // Only the sheet is passed, so the legacy lookup never consults the workbook-level
            // legacy configuration here.
            ICofProtectionConfiguration oldConfig = InternalGetLegacyProtectionConfiguration(null, sheet);
            if (oldConfig != null)
            {
                TraceLog.Debug(FrameworkLogCategory.Protection, "Worksheet is protected by legacy protection");
            }

            return oldConfig != null; //if we have an old protection definition
        }

        /// <summary>
        /// Checks if protection is defined for the given workbook.<br/>
        /// <br/>
        /// Attention:<br/>
        /// This in no way means that the worksheet/ workbook is really protected! This function is just checking the existence of a protection definition.
        /// </summary>
        /// <param name="book">The excel workbook to check.</param>
        /// <returns>Returns true if a protection_definition was found. False in all other cases.</returns>
        public bool IsProtectionDefined(ICofWorkbook book)
        {
            if (book == null)
                throw new ArgumentNullException("book");


            if (book.Configuration.ProtectionConfiguration != null
                && book.Configuration.ProtectionConfiguration.ProtectionType != ProtectionTypeEnum.NoProtection)
            {
                //we have a protection defined
                return true;
            }

            ICofProtectionConfiguration oldConfig = InternalGetLegacyProtectionConfiguration(book, null);
            return oldConfig != null; //if we have an old protection definition
        }

        /// <summary>
        /// Returns the current protection configuration
        /// </summary>
        /// <returns>the current protection configuration</returns>
        public ICofProtectionConfiguration GetProtectionConfiguration()
        {
            // Uses the active sheet of the active workbook, so the workbook entry still takes
            // precedence over the sheet entry.
            if (_cofExcelApp == null || _cofExcelApp.ActiveWorkbook == null)
                return null;

            return InternalGetProtectionConfiguration(_cofExcelApp.ActiveWorkbook, _cofExcelApp.ActiveWorkbook.ActiveSheet);
        }

        /// <summary>
        /// Returns the protection configuration for the given book
        /// </summary>
        /// <returns>the protection configuration for the given book</returns>
        public ICofProtectionConfiguration GetProtectionConfiguration(ICofWorkbook book)
        {
            return InternalGetProtectionConfiguration(book, null);
        }

        /// <summary>
        /// Returns the protection configuration for the given sheet
        /// </summary>
        /// <returns>the protection configuration for the given sheet</returns>
        public ICofProtectionConfiguration GetProtectionConfiguration(ICofWorksheet sheet)
        {
            return InternalGetProtectionConfiguration(null, sheet);
        }

        /// <summary>
        /// Saves the protection configuration
        /// </summary>
        /// <param name="newConfiguration">The configuration to save</param>
        /// <param name="previousProtectionType">Specifies the protection type prior to the change</param>
        public void SaveProtectionConfiguration(ICofProtectionConfiguration newConfiguration, ProtectionTypeEnum previousProtectionType)
        {
            if (_cofExcelApp == null || _cofExcelApp.ActiveWorkbook == null)
                return;

            try
            {
                ICofWorkbook workbook = _cofExcelApp.ActiveWorkbook;

                // The first switch clears the old entry only when the type changes or the
                // protection is removed. For example, going from Sheet to Workbook nulls the sheet
                // entry, and the second switch then writes the workbook entry. Going from Sheet to
                // Sheet skips the clear and just overwrites.
                switch (previousProtectionType)
                {
                    case ProtectionTypeEnum.NoProtection:
                        break;

                    case ProtectionTypeEnum.WorksheetProtection:
                        if (newConfiguration == null || newConfiguration.ProtectionType != previousProtectionType)
                        {
                            // Sheet entries always belong to the active sheet of the active
                            // workbook, not to a sheet passed in by the caller.
                            ICofWorksheet sheet = workbook.ActiveSheet;
                            sheet.Configuration.ProtectionConfiguration = null;
                            sheet.SaveConfiguration();
                        }
                        break;

                    case ProtectionTypeEnum.WorkbookProtection:
                        if (newConfiguration == null || newConfiguration.ProtectionType != previousProtectionType)
                        {
                            workbook.Configuration.ProtectionConfiguration = null;
                            workbook.SaveConfiguration();
                        }
                        break;

                    default:
                        break;
                }

                if (newConfiguration != null)
                {
                    switch (newConfiguration.ProtectionType)
                    {
                        case ProtectionTypeEnum.NoProtection:
                            break;

                        case ProtectionTypeEnum.WorksheetProtection:
                            ICofWorksheet sheet = workbook.ActiveSheet;
                            sheet.Configuration.ProtectionConfiguration = newConfiguration;
                            sheet.SaveConfiguration();
                            break;

                        case ProtectionTypeEnum.WorkbookProtection:
                            workbook.Configuration.ProtectionConfiguration = newConfiguration;
                            workbook.SaveConfiguration();
                            break;

                        default:
                            break;
                    }
                }

                // Runs after both switches, so the serialized workbook includes the cleared and
                // the newly set entries together.
                workbook.SerializeCofWorkbookAndWriteItToWorkbook();
                // Legacy plugins are updated last and inside the same try block, so a failure in
                // an earlier save step skips them. Every error here is logged, never rethrown.
                SaveProtectionConfigurationToLegacyPlugin(newConfiguration);
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Protection, ex, "An Error Occurred while trying to save the protection configuration.");
            }
        }

        /// <summary>
        /// Creates a new ProtectionConfiguration object
        /// </summary>
        /// <param name="protectionType">The protection type</param>
        /// <param name="password">The protection password, empty if no password</param>
        /// <param name="options">The protection options</param>
        /// <returns>The new ProtectionConfiguration object</returns>
        public ICofProtectionConfiguration BuildProtectionConfiguration(ProtectionTypeEnum protectionType, string password, SheetProtectionOption options)
        {
            return new CofProtectionConfiguration(protectionType, password, options);
        }

        /// <summary>
        /// Creates a new CofCustomProtectionOption object
        /// </summary>
        /// <param name="id">The ID of the option, this will be saved along with the protection option</param>
        /// <param name="caption">The caption of the option, displayed to the user</param>
        /// <returns>The new CofCustomProtectionOption object</returns>
        public ICofCustomProtectionOption BuildCustomProtectionOption(string id, string caption, bool isDefault)
        {
            return new CofCustomProtectionOption(id, caption, isDefault);
        }

        /// <summary>
        /// Shows the protection dialog
        /// </summary>
        /// <returns>true if protection configuration was saved, false otherwise</returns>
        public bool ShowProtectionDialog()
        {
            return ShowProtectionDialog(ProtectionTypeEnum.NoProtection);
        }

        /// <summary>
        /// Shows the protection dialog with preselected protection type
        /// </summary>
        /// <param name="protectionType">The protection type to preselect</param>
        /// <returns>true if protection configuration was saved, false otherwise</returns>
        public bool ShowProtectionDialog(ProtectionTypeEnum protectionType)
        {
            return ShowProtectionDialog(false, protectionType, out _);
        }

        /// <summary>
        /// Shows the protection dialog
        /// </summary>
        /// <param name="newProtectionConfiguration">The new protection configuration</param>
        /// <returns>true if protection configuration was saved, false otherwise</returns>
        public bool ShowProtectionDialog(bool deferUpdate, out ICofProtectionConfiguration newProtectionConfiguration)
        {
            return ShowProtectionDialog(deferUpdate, ProtectionTypeEnum.NoProtection, out newProtectionConfiguration);
        }

        /// <summary>
        /// Shows the protection dialog with preselected protection type
        /// </summary>
        /// <param name="protectionType">The protection type to preselect</param>
        /// <param name="newProtectionConfiguration">The new protection configuration</param>
        /// <returns>true if protection configuration was saved, false otherwise</returns>
        public bool ShowProtectionDialog(bool deferUpdate, ProtectionTypeEnum protectionType, out ICofProtectionConfiguration newProtectionConfiguration)
        {
            newProtectionConfiguration = null;
            // The password check runs before the helper unlocks anything, so a wrong or cancelled
            // password returns false without touching any sheet.
            ICofProtectionConfiguration currentProtectionConfiguration = GetProtectionConfiguration();

            if (CheckProtectionPassword(currentProtectionConfiguration) == false)
                return false;

            ICofProtectionHelper protectionHelper = GetProtectionHelper();
            try
            {
                // Unlock must come before the dialog so that the new configuration can be applied
                // to unprotected sheets; every path after this point relocks in the finally block.
                protectionHelper.Unlock();

                if (FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<IProtectionService>().ShowExcelProtectionDialog(currentProtectionConfiguration, deferUpdate, protectionType, out newProtectionConfiguration))
                {
                    protectionHelper.SetNewConfiguration(newProtectionConfiguration);
                    protectionHelper.Lock();
                    // Clearing the reference tells the finally block that Lock already ran, so the
                    // helper is not locked a second time. On cancel or exception the reference
                    // stays set and finally relocks with the unchanged configuration.
                    protectionHelper = null;

                    // Raised only after the new configuration is set and locked, so listeners
                    // never see a half-applied state.
                    OnProtectionConfigurationChanged();
                    return true;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Protection, ex);
            }
            finally
            {
                if (protectionHelper != null)
                    protectionHelper.Lock();
            }

            return false;
        }

        /// <summary>
        /// Prompt the user to remove the protection
        /// </summary>
        /// <returns>True if the protection was removed or none was defined, otherwise false</returns>
        public bool PromptToUnprotect()
        {
            ICofProtectionConfiguration currentProtectionConfiguration = GetProtectionConfiguration();
            if (currentProtectionConfiguration == null || currentProtectionConfiguration.ProtectionType == ProtectionTypeEnum.NoProtection)
                return true;
            if (CheckProtectionPassword(currentProtectionConfiguration) == false)
                return false;

            ICofProtectionHelper protectionHelper = GetProtectionHelper();
            try
            {
                protectionHelper.Unlock();

                ICofProtectionConfiguration newProtectionConfiguration = null;
                // Passing null removes the configuration, and the helper is not relocked here, so
                // the sheets stay unprotected after a successful call.
                protectionHelper.SetNewConfiguration(newProtectionConfiguration);
                // The previous type is passed so that SaveProtectionConfiguration clears the
                // stored entry of that type; with a null new configuration nothing new is written.
                SaveProtectionConfiguration(newProtectionConfiguration, currentProtectionConfiguration.ProtectionType);

                OnProtectionConfigurationChanged();

                return true;
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Protection, ex);
            }

            return false;
        }

        /// <summary>
        /// Protects a workbook
        /// </summary>
        /// <param name="book">The book to protect</param>
        /// <param name="protectionConfig">The protection configuration</param>
        /// <returns>True if the operation succeeded, False otherwise</returns>
        public bool Protect(ICofWorkbook book, ICofProtectionConfiguration protectionConfig)
        {
            if (book == null || protectionConfig == null)
                return false;

            try
            {
                // Structure is protected and windows are not; the password is decrypted from the
                // configuration on each call.
                book.Workbook.Protect(protectionConfig.Decrypt(protectionConfig.EncryptedPassword), true, false);
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Protection, ex, "An Error Occurred while trying to protect a Workbook.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unprotects a workbook
        /// </summary>
        /// <param name="book">The book to unprotect</param>
        /// <param name="protectionConfig">The protection configuration</param>
        /// <returns>True if the operation succeeded, False otherwise</returns>
        public bool Unprotect(ICofWorkbook book, ICofProtectionConfiguration protectionConfig)
        {
            if (book == null || protectionConfig == null)
                return false;

            try
            {
                book.Workbook.Unprotect(protectionConfig.Decrypt(protectionConfig.EncryptedPassword));
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Protection, ex, "An Error Occurred while trying to unprotect a Workbook.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Protects a worksheet through the given protection configuration
        /// </summary>
        /// <param name="sheet">The worksheet to protect</param>
        /// <param name="protectionConfig">The protection configuration</param>
        /// <returns>True if the operation succeeded, False otherwise</returns>
        public bool Protect(ICofWorksheet sheet, ICofProtectionConfiguration protectionConfig)
        {
            if (sheet == null || protectionConfig == null)
                return false;

            SheetProtectionOption options = protectionConfig.Options;
            // Each option flag maps to one Protect argument in the order Excel expects. Every
            // value is an explicit true or false, so none fall back to Excel defaults.
            return Protect(
                sheet,
                protectionConfig.Decrypt(protectionConfig.EncryptedPassword),
                options.IsEnabled(SheetProtectionOption.DrawingObjects),
                options.IsEnabled(SheetProtectionOption.Contents),
                options.IsEnabled(SheetProtectionOption.Scenarios),
                options.IsEnabled(SheetProtectionOption.UserInterfaceOnly),
                options.IsEnabled(SheetProtectionOption.AllowFormatCells),
                options.IsEnabled(SheetProtectionOption.AllowFormatColumns),
                options.IsEnabled(SheetProtectionOption.AllowFormatRows),
                options.IsEnabled(SheetProtectionOption.AllowColumnInsert),
                options.IsEnabled(SheetProtectionOption.AllowRowInsert),
                options.IsEnabled(SheetProtectionOption.AllowHyperlinkInsert),
                options.IsEnabled(SheetProtectionOption.AllowColumnDelete),
                options.IsEnabled(SheetProtectionOption.AllowRowDelete),
                options.IsEnabled(SheetProtectionOption.AllowSorting),
                options.IsEnabled(SheetProtectionOption.AllowFiltering),
                options.IsEnabled(SheetProtectionOption.AllowUsingPivotTables));
        }

        /// <summary>
        /// Unprotects a worksheet through the given protection configuration
        /// </summary>
        /// <param name="sheet">The worksheet to unprotect</param>
        /// <param name="protectionConfig">The protection configuration</param>
        /// <returns>True if the operation succeeded, False otherwise</returns>
        public bool Unprotect(ICofWorksheet sheet, ICofProtectionConfiguration protectionConfig)
        {
            if (sheet == null || protectionConfig == null)
                return false;

            // The Office version check only adds debug trace lines around the call for versions
            // above 14; the unprotect itself runs the same way on every version.
            int officeAppVersion = (int)FrameworkGlobals.CofOfficeApplication.OfficeVersion;
            // Zugriff auf internes Protect normal 15.0, 16.0 nicht erlaubt, Bug Fix
            if (officeAppVersion > 14)
            {
                TraceLog.Debug(FrameworkLogCategory.Protection, "Start XL Unprotect Operation");
            }

            try
            {
                ((dynamic)sheet.Worksheet).Unprotect(protectionConfig.Decrypt(protectionConfig.EncryptedPassword));
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Protection, ex, "An Error Occurred while trying to unprotect a Worksheet.");
                return false;
            }
            finally
            {
                // Zugriff auf internes Protect normal 15.0, 16.0 nicht erlaubt, Bug Fix
                if (officeAppVersion > 14)
                {
                    TraceLog.Debug(FrameworkLogCategory.Protection, "End XL Unprotect Operation");
                }
            }
            return true;
        }

        /// <summary>
        /// Saves the new protection configuration to the legacy plugins
        /// </summary>
        /// <param name="newConfiguration">The new configuration to save</param>
        protected void SaveProtectionConfigurationToLegacyPlugin(ICofProtectionConfiguration newConfiguration)
        {
            IReadOnlyDictionary<string, IPlugin> legacyCoreProtectionPluginList = FrameworkGlobals.CofOfficeApplication.Plugins;
            if (legacyCoreProtectionPluginList == null || legacyCoreProtectionPluginList.Count == 0)
                return;

            // Legacy plugins receive a None configuration instead of null, so every plugin gets an
            // explicit "no protection" record it can store.
            if (newConfiguration == null)
                newConfiguration = BuildProtectionConfiguration(ProtectionTypeEnum.NoProtection, null, SheetProtectionOption.None);

            foreach (var plugin in legacyCoreProtectionPluginList)
            {
                IPluginLegacyProtection legacyProtectionPlugin = plugin.Value.GetImplementation<IPluginLegacyProtection>();
                // The decrypted password is handed to each plugin along with the configuration;
                // every plugin that implements the legacy interface receives the same values.
                legacyProtectionPlugin?.SaveProtectionConfig(newConfiguration, newConfiguration.Decrypt(newConfiguration.EncryptedPassword));
            }
        }

        /// <summary>
        /// Checks if the given protection configuration is password protected and prompts the user for the password
        /// </summary>
        /// <param name="protectionConfig">The protection configuration</param>
        /// <returns>True if the password matches or the given protection configuration is not password protected, otherwise false</returns>
        protected bool CheckProtectionPassword(ICofProtectionConfiguration protectionConfig)
        {
            if (protectionConfig == null)
                return true;

            // The prompt appears only when the stored type matches protection that is actually
            // active in Excel. A configuration whose workbook or sheet is currently unprotected
            // passes without asking.
            if ((protectionConfig.ProtectionType == ProtectionTypeEnum.WorkbookProtection && ActiveWorkbookIsProtected())
                || (protectionConfig.ProtectionType == ProtectionTypeEnum.WorksheetProtection && ActiveWorksheetIsProtected()))
            {
                string infoText = (protectionConfig.ProtectionType == ProtectionTypeEnum.WorkbookProtection ? LocalisationGlobals.CofTexts.GetLocalizedText("lbl.WorkbookProtected", "The current workbook is protected.") : LocalisationGlobals.CofTexts.GetLocalizedText("lbl.WorksheetProtected", "The current worksheet is protected."));
                infoText += Environment.NewLine;
                infoText += LocalisationGlobals.CofTexts.GetLocalizedText("lbl.EnterProtectionPwd", "To unprotect it, enter the protection password.");

                // The dialog validates input through the configuration's own CheckPasword
                // callback, and its result is returned as the outcome of the whole check.
                return FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<IProtectionService>().ShowPasswordPromptDialog(infoText, protectionConfig.CheckPasword);
            }

            return true;
        }

        /// <summary>
        /// Protects a worksheet with the given options
        /// </summary>
        /// <param name="sheet">The worksheet to protect</param>
        /// <param name="password">The protection password</param>
        /// <param name="drawingObjects">True to enable edit objects permission, otherwise false</param>
        /// <param name="contents">True to enable sheet protection, otherwise false</param>
        /// <param name="scenarios">True to enable edit scenarios permission, otherwise false</param>
        /// <param name="userInterfaceOnly">True to protect excel user interface only, otherwise false</param>
        /// <param name="allowFormattingCells">True to enable formatting cell permission, otherwise false</param>
        /// <param name="allowFormattingColumns">True to enable formatting columns permission, otherwise false</param>
        /// <param name="allowFormattingRows">True to enable formatting rows permission, otherwise false</param>
        /// <param name="allowInsertingColumns">True to enable inserting columns permission, otherwise false</param>
        /// <param name="allowInsertingRows">True to enable inserting rows permission, otherwise false</param>
        /// <param name="allowInsertingHyperlinks">True to enable inserting links permission, otherwise false</param>
        /// <param name="allowDeletingColumns">True to enable deleting columns permission, otherwise false</param>
        /// <param name="allowDeletingRows">True to enable deleting rows permission, otherwise false</param>
        /// <param name="allowSorting">True to enable sorting permission, otherwise false</param>
        /// <param name="allowFiltering">True to enable filtering permission, otherwise false</param>
        /// <param name="allowUsingPivotTable">True to enable using pivot tables permission, otherwise false</param>
        /// <returns>True if the operation succeeded, False otherwise</returns>
        protected bool Protect(ICofWorksheet sheet, string password, bool? drawingObjects, bool? contents, bool? scenarios, bool? userInterfaceOnly, bool? allowFormattingCells, bool? allowFormattingColumns, bool? allowFormattingRows, bool? allowInsertingColumns, bool? allowInsertingRows, bool? allowInsertingHyperlinks, bool? allowDeletingColumns, bool? allowDeletingRows, bool? allowSorting, bool? allowFiltering, bool? allowUsingPivotTable)
        {
            // Zugriff auf internes Protect normal 15.0, 16.0 nicht erlaubt, Bug Fix
            int officeAppVersion = (int)FrameworkGlobals.CofOfficeApplication.OfficeVersion;
            if (officeAppVersion > 14)
            {
                TraceLog.Debug(FrameworkLogCategory.Protection, "Start XL Protect Operation");
            }
            try
            {
                ((dynamic)sheet.Worksheet).Protect(password, drawingObjects.HasValue ? (object)drawingObjects.Value : Type.Missing, contents.HasValue ? (object)contents.Value : Type.Missing,
                                                               scenarios.HasValue ? (object)scenarios.Value : Type.Missing, userInterfaceOnly.HasValue ? (object)userInterfaceOnly.Value : Type.Missing,
                                                               allowFormattingCells.HasValue ? (object)allowFormattingCells.Value : Type.Missing, allowFormattingColumns.HasValue ? (object)allowFormattingColumns.Value : Type.Missing,
                                                               allowFormattingRows.HasValue ? (object)allowFormattingRows.Value : Type.Missing, allowInsertingColumns.HasValue ? (object)allowInsertingColumns.Value : Type.Missing,
                                                               allowInsertingRows.HasValue ? (object)allowInsertingRows.Value : Type.Missing, allowInsertingHyperlinks.HasValue ? (object)allowInsertingHyperlinks.Value : Type.Missing,
                                                               allowDeletingColumns.HasValue ? (object)allowDeletingColumns.Value : Type.Missing, allowDeletingRows.HasValue ? (object)allowDeletingRows.Value : Type.Missing,
                                                               allowSorting.HasValue ? (object)allowSorting.Value : Type.Missing, allowFiltering.HasValue ? (object)allowFiltering.Value : Type.Missing,
                                                               allowUsingPivotTable.HasValue ? (object)allowUsingPivotTable.Value : Type.Missing);
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Protection, ex, "An Error Occurred while trying to protect a Worksheet.");
                return false;
            }
            finally
            {
                // Zugriff auf internes Protect normal 15.0, 16.0 nicht erlaubt, Bug Fix
                if (officeAppVersion > 14)
                {
                    TraceLog.Debug(FrameworkLogCategory.Protection, "End XL Protect Operation");
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the protection configuration
        /// </summary>
        /// <param name="book">Workbook to get configuration from</param>
        /// <param name="sheet">Worksheet to get configuration from</param>
        /// <returns>Returns the protection configuration</returns>
        protected ICofProtectionConfiguration InternalGetProtectionConfiguration(ICofWorkbook book, ICofWorksheet sheet)
        {
            // Any read error is logged and reported as no configuration, which callers treat as
            // unprotected.
            try
            {
                if (book == null && sheet == null)
                    return null;

                ICofProtectionConfiguration protectionConfig = null;

                // The workbook entry wins over the sheet entry, whatever its type. The sheet is
                // consulted only when the workbook has no stored configuration.
                if (book != null)
                    protectionConfig = book.Configuration.ProtectionConfiguration; //check if the workbook is protected (no matter if sheet or workbook protection)

                if (protectionConfig == null && sheet != null)
                    protectionConfig = sheet.Configuration.ProtectionConfiguration; //check if the sheet is protected

                if (protectionConfig != null)
                    return protectionConfig; //protection config was found

                // Falls back to the legacy plugins only when neither the workbook nor the sheet
                // has a configuration of its own.
                return InternalGetLegacyProtectionConfiguration(book, sheet);
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Protection, ex, "An Error Occurred while trying to read the protection configuration.");
            }

            return null;
        }

        /// <summary>
        /// Gets the protection configuration of the legacy COF-Protection plugin
        /// </summary>
        /// <param name="book">Workbook to get protection configuration from</param>
        /// <param name="sheet">Worksheet to get protection configuration from</param>
        /// <returns>Returns the legacy protection configuration</returns>
        protected ICofProtectionConfiguration InternalGetLegacyProtectionConfiguration(ICofWorkbook book, ICofWorksheet sheet)
        {
            // Legacy plugins that throw abort the whole scan; the error is logged and null is
            // returned.
            try
            {
                if (book == null && sheet == null)
                    return null;

                var legacyCoreProtectionPluginList = FrameworkGlobals.CofOfficeApplication.Plugins;
                if (legacyCoreProtectionPluginList == null || legacyCoreProtectionPluginList.Count == 0)
                    return null;

                ICofProtectionConfiguration protectionConfig = null;

                // Plugins are asked in dictionary order, and the first non-null answer wins. For
                // each plugin the workbook is asked first, and the sheet only when the workbook
                // gave nothing.
                foreach (var plugin in legacyCoreProtectionPluginList)
                {
                    IPluginLegacyProtection legacyProtectionPlugin = plugin.Value.GetImplementation<IPluginLegacyProtection>();
                    if (legacyProtectionPlugin == null)
                        continue;

                    if (book != null)
                        protectionConfig = legacyProtectionPlugin.GetWorkbookProtectionConfig(book); //check if the workbook is protected

                    if (protectionConfig == null && sheet != null) //second chance: maybe just the sheet
                        protectionConfig = legacyProtectionPlugin.GetWorksheetProtectionConfig(sheet); //check if the sheet is protected

                    if (protectionConfig != null)
                        return protectionConfig; //protection config was found
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Protection, ex, "An Error Occurred while trying to read the legacy protection configuration.");
            }

            return null;
        }

        /// <summary>
        /// Checks if the user is allowed to protect a worksheet
        /// </summary>
        /// <returns>Returns true if the user is allowed to protect a worksheet or in all other cases false</returns>
        protected bool CanProtectWorksheet()
        {
            // Unlike the public checks, this dereferences the Excel application without a null
            // test, so the service must have been built with a non-null application before
            // protection possibilities are queried.
            ICofWorkbook cofBook = _cofExcelApp.ActiveWorkbook;
            if (cofBook == null)
                return false;

            return !IsManagedByPlugin(cofBook.ActiveSheet);
        }

        /// <summary>
        /// Checks if the user is allowed to protect a workbook
        /// </summary>
        /// <returns>Returns true if the user is allowed to protect a workbook or in all other cases false</returns>
        protected bool CanProtectWorkbook()
        {
            ICofWorkbook cofBook = _cofExcelApp.ActiveWorkbook;
            if (cofBook == null)
                return false;

            // The loop casts every member of Worksheets to Excel.Worksheet; GetSheet may return
            // null, and such sheets are skipped.
            foreach (Excel.Worksheet item in cofBook.Workbook.Worksheets)
            {
                ICofWorksheet cofWorksheet = cofBook.GetSheet(item);
                // The active sheet is excluded because the protection dialog handles it itself.
                // Any other sheet that is protected and not managed by a plugin blocks workbook
                // protection.
                if (cofWorksheet != null && cofWorksheet != cofBook.ActiveSheet && IsProtected(cofWorksheet) && !IsManagedByPlugin(cofWorksheet))
                {
                    return false; //there are other sheets that are protected and not managed by a plugin, then we can't set the protection on the other (not active) sheets!
                }
            }

            return true;
        }

        /// <summary>
        /// Determines if the given sheet is managed by a custom plugin
        /// </summary>
        /// <param name="worksheet">The sheet to check</param>
        /// <returns>True if managed by a custom plugin, false otherwise</returns>
        protected bool IsManagedByPlugin(ICofWorksheet worksheet)
        {
            // Registered custom-protection plugins are asked first, and the first one that claims
            // the sheet ends the search.
            foreach (IPlugin plugin in FrameworkGlobals.CofOfficeApplication.Plugins.Values)
            {
                IPluginCustomProtection customProtectionPlugin = plugin.GetImplementation<IPluginCustomProtection>();
                if (customProtectionPlugin != null && customProtectionPlugin.ProtectionIsManagedByPlugin(worksheet))
                    return true;
            }

            // If no plugin manges this worksheet, check manually
            IPluginCustomProtection epmProtectionPlugin = new EPMaddinCustomProtection();
            if (epmProtectionPlugin.ProtectionIsManagedByPlugin(worksheet))
                return true;

            return false;
        }
    }
}
