/*
 * Acts as the central entry point for Excel protection. It builds protection configurations and
 * options, reads and saves them per workbook or worksheet, and reports protection state. It also
 * shows dialogs and applies or removes protection. Helpers and configurations come in overloads
 * that take no argument, a workbook, or a worksheet. Configuration changes are announced through
 * one event, which callers can also raise on demand.
 */
using System;
using System.Collections.Generic;
namespace DrameVel.Cof.Interfaces.Excel.Protection
{
    public interface ICofProtectionService
    {
        /// <summary>
        /// A plain EventHandler carries no configuration, so listeners read the new state
        /// themselves, for example through GetProtectionConfiguration.
        /// </summary>
        event System.EventHandler ProtectionConfigurationChanged;

        ICofProtectionHelper GetProtectionHelper();

        ICofProtectionHelper GetProtectionHelper(ICofWorkbook book);

        ICofProtectionHelper GetProtectionHelper(ICofWorkbook book, bool manageProprietarySheets);

        ICofProtectionHelper GetProtectionHelper(ICofWorksheet sheet);

        void RaiseProtectionConfigurationChangedEvent();

        ICofProtectionConfiguration GetProtectionConfiguration();

        ICofProtectionConfiguration GetProtectionConfiguration(ICofWorkbook book);

        ICofProtectionConfiguration GetProtectionConfiguration(ICofWorksheet sheet);

        /// <summary>
        /// Takes the previous protection type alongside the new configuration, so a switch such as
        /// WorksheetProtection to WorkbookProtection is visible to the implementation.
        /// </summary>
        void SaveProtectionConfiguration(ICofProtectionConfiguration newConfiguration, ProtectionTypeEnum previousProtectionType);
        
        /// <summary>
        /// Combines a scope, a clear password and a flags value; DefaultProtection passed here
        /// stands for bits 2048, 4096 and 8192 together.
        /// </summary>
        ICofProtectionConfiguration BuildProtectionConfiguration(ProtectionTypeEnum protectionType, string password, SheetProtectionOption options);

        ICofCustomProtectionOption BuildCustomProtectionOption(string caption, string id, bool isDefault);

        /// <summary>
        /// Reports both capabilities at once through two out flags.
        /// </summary>
        void GetProtectionPossibilities(out bool canProtectWorksheet, out bool canProtectWorkbook);

        bool ActiveWorkbookIsProtected();

        bool IsWorkbookProtected(ICofWorkbook cofWorkbook);

        bool ActiveWorksheetIsProtected();

        List<ICofWorksheet> GetProtectedSheets(ICofWorkbook cofWorkbook);

        bool IsProtected(ICofWorkbook book);

        bool IsProtected(ICofWorksheet sheet);

        bool IsProtectionDefined(ICofWorksheet sheet);

        bool IsProtectionDefined(ICofWorkbook book);

        bool ShowProtectionDialog();

        bool ShowProtectionDialog(ProtectionTypeEnum protectionType);

        /// <summary>
        /// These overloads take a deferUpdate flag and hand back the edited configuration through
        /// an out parameter, separate from the bool result.
        /// </summary>
        bool ShowProtectionDialog(bool deferUpdate, out ICofProtectionConfiguration newProtectionConfiguration);

        bool ShowProtectionDialog(bool deferUpdate, ProtectionTypeEnum protectionType, out ICofProtectionConfiguration newProtectionConfiguration);

        bool PromptToUnprotect();

        bool Protect(ICofWorkbook book, ICofProtectionConfiguration protectionConfig);

        bool Unprotect(ICofWorkbook book, ICofProtectionConfiguration protectionConfig);

        bool Protect(ICofWorksheet sheet, ICofProtectionConfiguration protectionConfig);

        bool Unprotect(ICofWorksheet sheet, ICofProtectionConfiguration protectionConfig);
    }
}
