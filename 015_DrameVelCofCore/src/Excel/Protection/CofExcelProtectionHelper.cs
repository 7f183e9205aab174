using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using DrameVel.Cof.Interfaces.Plugin;

namespace DrameVel.Cof.Core.Excel.Protection
{
    /// <summary>
    /// Lifts the protection of a workbook and its sheets for a change and puts it back: Unlock
    /// removes the protection that their stored configurations define, or a configuration set
    /// before, and Lock applies it again, or the configuration set in between. Without a workbook
    /// or sheet it works on the active ones.
    /// </summary>
    public class CofExcelProtectionHelper : ICofProtectionHelper
    {
        private readonly ICofWorkbook _book;
        private readonly ICofWorksheet _sheet;
        private readonly bool _manageProprietarySheets;

        /// <summary>
        /// The workbook or sheet unlocked, with the configuration it was protected by.
        /// </summary>
        private readonly List<KeyValuePair<object, ICofProtectionConfiguration>> _unlocked = new List<KeyValuePair<object, ICofProtectionConfiguration>>();

        /// <summary>
        /// Sheets whose protection a plugin, or the built-in custom protection, manages, with it.
        /// </summary>
        private readonly List<KeyValuePair<ICofWorksheet, IPluginCustomProtection>> _unlockedByPlugins = new List<KeyValuePair<ICofWorksheet, IPluginCustomProtection>>();

        private bool _hasNewConfiguration;
        private ICofProtectionConfiguration _newConfiguration;

        public CofExcelProtectionHelper()
        {
        }

        public CofExcelProtectionHelper(ICofWorkbook book) : this(book, false)
        {
        }

        /// <summary>
        /// With manageProprietarySheets, sheets that a plugin protects are unlocked and locked by
        /// that plugin as well.
        /// </summary>
        public CofExcelProtectionHelper(ICofWorkbook book, bool manageProprietarySheets)
        {
            _book = book;
            _manageProprietarySheets = manageProprietarySheets;
        }

        public CofExcelProtectionHelper(ICofWorksheet sheet)
        {
            _sheet = sheet;
        }

        private static ICofExcelApplication ExcelApplication => (ICofExcelApplication)FrameworkGlobals.CofOfficeApplication;

        private static ICofProtectionService Service => ExcelApplication.ProtectionService;

        private ICofWorkbook Book => _book ?? _sheet?.CofWorkbook ?? ExcelApplication.ActiveWorkbook;

        public void Unlock()
        {
            if (_sheet != null)
            {
                Unlock(_sheet);
                return;
            }

            var book = Book;
            if (book == null)
            {
                return;
            }

            var bookConfiguration = _hasNewConfiguration ? _newConfiguration : Service.GetProtectionConfiguration(book);
            if (bookConfiguration?.ProtectionType == ProtectionTypeEnum.WorkbookProtection && Service.Unprotect(book, bookConfiguration))
            {
                _unlocked.Add(new KeyValuePair<object, ICofProtectionConfiguration>(book, bookConfiguration));
            }

            var sheets = _book == null ? new List<ICofWorksheet> { book.ActiveSheet } : Service.GetProtectedSheets(book);
            foreach (var sheet in sheets.Where(sheet => sheet != null))
            {
                Unlock(sheet);
            }
        }

        public void Unlock(ICofWorksheet sheet)
        {
            var sheetConfiguration = _hasNewConfiguration ? _newConfiguration : Service.GetProtectionConfiguration(sheet);
            if (sheetConfiguration?.ProtectionType == ProtectionTypeEnum.WorksheetProtection)
            {
                if (Service.Unprotect(sheet, sheetConfiguration))
                {
                    _unlocked.Add(new KeyValuePair<object, ICofProtectionConfiguration>(sheet, sheetConfiguration));
                }
                return;
            }

            if (!_manageProprietarySheets)
            {
                return;
            }

            var plugin = FrameworkGlobals.CofOfficeApplication.Plugins.Values
                .Select(candidate => candidate.GetImplementation<IPluginCustomProtection>())
                .Concat(new IPluginCustomProtection[] { new EPMaddinCustomProtection() })
                .FirstOrDefault(customProtection => customProtection != null && customProtection.ProtectionIsManagedByPlugin(sheet));
            if (plugin != null && plugin.Unprotect(sheet))
            {
                _unlockedByPlugins.Add(new KeyValuePair<ICofWorksheet, IPluginCustomProtection>(sheet, plugin));
            }
        }

        /// <summary>
        /// A configuration set since Unlock replaces the unlocked ones: it protects the workbook,
        /// or the sheet (the active one when no sheet was given).
        /// </summary>
        public void Lock()
        {
            if (_hasNewConfiguration)
            {
                if (_newConfiguration?.ProtectionType == ProtectionTypeEnum.WorkbookProtection)
                {
                    Service.Protect(Book, _newConfiguration);
                }
                else if (_newConfiguration?.ProtectionType == ProtectionTypeEnum.WorksheetProtection)
                {
                    Service.Protect(_sheet ?? Book.ActiveSheet, _newConfiguration);
                }
            }
            else
            {
                foreach (var unlocked in _unlocked)
                {
                    if (unlocked.Key is ICofWorkbook book)
                    {
                        Service.Protect(book, unlocked.Value);
                    }
                    else
                    {
                        Service.Protect((ICofWorksheet)unlocked.Key, unlocked.Value);
                    }
                }
            }

            foreach (var unlocked in _unlockedByPlugins)
            {
                unlocked.Value.Protect(unlocked.Key);
            }
            _unlocked.Clear();
            _unlockedByPlugins.Clear();
        }

        public void Lock(ICofWorksheet sheet)
        {
            var configuration = _hasNewConfiguration ? _newConfiguration : Service.GetProtectionConfiguration(sheet);
            if (configuration?.ProtectionType == ProtectionTypeEnum.WorksheetProtection)
            {
                Service.Protect(sheet, configuration);
            }
        }

        public void SetNewConfiguration(ICofProtectionConfiguration newConfig)
        {
            _hasNewConfiguration = true;
            _newConfiguration = newConfig;
        }
    }
}
