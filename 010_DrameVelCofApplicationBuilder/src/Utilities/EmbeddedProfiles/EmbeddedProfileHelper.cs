using System;
using DocumentFormat.OpenXml.Packaging;
using System.IO;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Imaging;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.Core.CustomUI;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Core.Serializing;
using DrameVel.Cof.Core.Utilities.OneDrive;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Threading;
using System.Runtime.CompilerServices;

using DrameVel.Cof.Core.Office;
using DrameVel.Cof.Interfaces.Localisation;
using System.Windows.Forms;

namespace DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles
{
    /// <summary>
    /// Caches embedded profiles and the Excel CustomUI check per workbook Id, ignoring case, so the
    /// workbook file is read only once.
    /// </summary>
    internal static class EmbeddedProfileHelper
    {
        private static bool _isCacheDisabled;

        /// <inheritdoc cref="ProfileHelper.IsCachingDisabled"/>
        public static bool IsCacheDisabled {
            get => _isCacheDisabled;
            set
            {
                // Returning early on an unchanged value keeps repeated sets from clearing the
                // caches.
                if (_isCacheDisabled == value)
                {
                    return;
                }
                _isCacheDisabled = value;
                // should the cache be disabled, also the current profile cache be cleared.
                ClearCache();
            }
        }

        private static readonly IDictionary<string, Profile> EmbeddedProfileCache = new ConcurrentDictionary<string, Profile>(StringComparer.OrdinalIgnoreCase);
        private static readonly IDictionary<string, bool> CustomUiInfoCache = new ConcurrentDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Workbook Ids already warned about; entries are never removed, so each workbook warns at
        /// most once per process, even after ClearCache.
        /// </summary>
        private static readonly ConcurrentBag<string> ShowedWarnings =  new ConcurrentBag<string>();

        public static bool ActiveDocumentContainsProfile
        {
            get
            {

                IInternalCofWorkbook workbook;
                // Both conditions are needed because the profile call can fail after it has
                // already assigned the workbook.
                var containsProfile = GetEmbeddedProfile(out workbook) != null && workbook != null;

                // True only when the workbook has a profile and also carries its own ribbon
                // customization; a profile without one triggers the one-time warning.
                var containsCustomUi = containsProfile && HasExcelCustomUi(workbook);
                if (!containsCustomUi && containsProfile && !ShowedWarnings.Contains(workbook.Id))
                {
                    ShowedWarnings.Add(workbook.Id);
                    ShowMissingProfileWarning(workbook);
                }

                return containsCustomUi;
            }
        }

        /// <summary>
        /// Tries to change the file access mode.
        /// </summary>
        /// <param name="workbook">The worksheet for which to change the file access mode.</param>
        /// <param name="mode">The new file access mode.</param>
        /// <param name="writePwd">The write password. Not used.</param>
        /// <param name="notify">Not used.</param>
        /// <returns>Returns a value indicating, if changing the file access succeeded.</returns>
        public static bool TryChangeFileAccess(this Excel.Workbook workbook, XlFileAccess mode, object writePwd = null, object notify = null)
        {
            try
            {
                // workbook is null if the saving the file failed, so changing the file access is not required in this case.
                workbook?.ChangeFileAccess(mode, writePwd ?? Type.Missing, notify ?? Type.Missing);
                return true;
            }
            catch (Exception e)
            {
                TraceLog.Warn($"Failed to change file access of '{workbook?.FullName}'. Error: {e.Message}");
                return false;
            }
        }

        public static Profile GetEmbeddedProfile()
        {
            IInternalCofWorkbook workbook;
            return GetEmbeddedProfile(out workbook);
        }

        /// <summary>
        /// Synchronized locks on the EmbeddedProfileHelper type, so this method, HasExcelCustomUi
        /// and ClearCache never run at the same time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Profile GetEmbeddedProfile(out IInternalCofWorkbook internalCofWorkbook)
        {
            internalCofWorkbook = null;

            if (!(FrameworkGlobals.CofOfficeApplication is CofExcelApplication excelApplication))
            {
                return null;
            }

            internalCofWorkbook = excelApplication.ActiveWorkbook as IInternalCofWorkbook;
            if (internalCofWorkbook == null)
            {
                return null;
            }

            var workbookId = internalCofWorkbook.Id;

            // try to retrieve the profile from our static CACHE FIRST
            // return cached profile if it exists and the cache is enabled (on by default).            

            Profile cachedProfile;
            // A workbook without an Id is never cached, so its profile is read from the file on
            // every call.
            if (!IsCacheDisabled && !string.IsNullOrEmpty(workbookId) && EmbeddedProfileCache.TryGetValue(workbookId, out cachedProfile))
            {
                return cachedProfile;
            }

            // if profile does not exist in the cache or cache is disabled, then load it from the file!
            // This can be quite expensive, as the whole file needs to be loaded from the disk. (if never loaded before)

            var persistence = new ExcelCustomXmlPersistence(@"http://www.sap.com/cof/customui/profile") { Workbook = internalCofWorkbook as CofWorkbook };
            var profileBase64 = persistence.Read();
            // A missing or empty custom XML part means there is no profile, and nothing is cached,
            // so the next call reads the file again.
            if (string.IsNullOrEmpty(profileBase64))
            {
                return null;
            }
            var profile = new EmbeddedProfile(profileBase64);
            // Mark the workbook to keep its Excel CustomUI, which the embedded profile relies on.
            if (internalCofWorkbook != null && internalCofWorkbook.CustomUiStatus != CustomUiStatusEnum.AppBuilderCustomUi)
            {
                // SetCustomUiStatus is called without the workbook and is expected to act on the
                // active one, which this workbook was taken from.
                CustomUiHelper.SetCustomUiStatus(CustomUiStatusEnum.AppBuilderCustomUi);
            }
            
            // enter profile into cache, if we have an Id for the WorkbookId
            if (string.IsNullOrEmpty(workbookId))
            {
                TraceLog.Warn(ApplicationBuilderLogCategory.Default, "Cannot add embedded profile to cache as workbook Id is not set");
            }
            else
            {
                EmbeddedProfileCache[workbookId] = profile;
                // A profile was found, so the CustomUI flag is cached from a check of the file;
                // if the file cannot be checked, HasExcelCustomUi decides later.
                string file = null;
                if (OneDrivePathConverter.TryGetLocalPath(internalCofWorkbook, out file, true) && TryCheckRibbonCustomization(file, out var hasCustomUi))
                {
                    CustomUiInfoCache[workbookId] = hasCustomUi;
                }
                else
                {
                    CustomUiInfoCache.Remove(workbookId);
                }
            }
            
            return profile;
        }

        /// <summary>
        /// Checks if a workbook has any Profile loaded (aned the reference to the Profile is in the cache)
        /// <see cref="GetEmbeddedProfile()"/>
        /// </summary>
        /// <param name="workbook"></param>
        /// <returns></returns>
        public static bool IsCached(IInternalCofWorkbook workbook)
        {
            var workbookId = workbook?.Id;
            if (string.IsNullOrWhiteSpace(workbookId))
            {
                return false;
            }
            // Either cache counts, because HasExcelCustomUi can fill the CustomUI cache without a
            // profile ever being loaded.
            return EmbeddedProfileCache.ContainsKey(workbookId) || CustomUiInfoCache.ContainsKey(workbookId);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool HasExcelCustomUi(this IInternalCofWorkbook workbook)
        {
            try
            {
                string workbookId = workbook?.Id;
                // Without an Id the result could not be cached, so the method gives up and reports
                // false.
                if (string.IsNullOrEmpty(workbookId))
                {
                    return false;
                }

                // Using static cache which is populated when retrieving the profile (see GetEmbeddedProfile()), but also requesting information during application startup
                // If profile and status have not been retrieved before, retrieve now and store into static cache.
                if (CustomUiInfoCache.TryGetValue(workbookId, out bool result))
                {
                    return result;
                }

                // Best case: If the custom UI status is stored in the document properties, then shortcut by checking the status.
                bool customUiStatusSet = false;
                // Reading document properties is cheaper than opening the package, so a stored
                // status is checked first.
                var status = CustomUiHelper.GetCustomUiStatusFromProperties(workbook.Workbook, out customUiStatusSet); // Faster: Only reads document properties from file, not including CUSTOM UI.
                if (customUiStatusSet)
                {
                    result = status == CustomUiStatusEnum.AppBuilderCustomUi;
                    CustomUiInfoCache[workbookId] = result;
                    return result;
                }

                // Otherwise check if the excel customUI exists in the file.
                string file = null;
                // The workbook may be on OneDrive; the package can only be opened from a local
                // file path.
                if (!OneDrivePathConverter.TryGetLocalPath(workbook, out file, true))
                {
                    return false;
                }
                // A failed check is not cached, so the next call tries the file again.
                if (TryCheckRibbonCustomization(file, out result))
                {
                    CustomUiInfoCache[workbookId] = result;
                    return result;
                }

            }
            catch (Exception e)
            {
                TraceLog.Warn(FrameworkLogCategory.Default, $"Exception while checking availability of customUI: {e.Message}");                
            }

            // Errors and undecidable cases report false, which makes ActiveDocumentContainsProfile
            // return false.
            return false;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void ClearCache(string workbookId = null)
        {
            // A null or empty Id clears both caches completely; otherwise only that workbook's
            // entries are removed.
            if (string.IsNullOrEmpty(workbookId))
            {
                TraceLog.Warn(ApplicationBuilderLogCategory.Default, "Clearing the full cache of embedded profiles...");
                EmbeddedProfileCache.Clear();
                CustomUiInfoCache.Clear();
            }
            else
            {
                EmbeddedProfileCache.Remove(workbookId);
                CustomUiInfoCache.Remove(workbookId);
            }
        }

        public static void ShowMissingProfileWarning(IInternalCofWorkbook workbook)
        {
            // Deferred to ApplicationIdle so the modal box does not interrupt the property read
            // that raised it.
            Dispatcher.CurrentDispatcher.InvokeAsync(() =>
            {
                var message =
"Workbook '{0}' has an Analysis Office Embedded Profile, but not the Excel CustomUI, which is required to render the ribbon customizations correctly.\r\n\r\nPlease re-embed the profile to the workbook using Application Builder.\r\nFor more details and workarounds, please refer to SAP Note 2828758.";
                var fileName = Path.GetFileName(workbook.Workbook.FullName);
                message = string.Format(message, fileName);
                // The English text, already formatted, is passed as the fallback, and the file
                // name is passed again for the localized text.
                message = LocalisationGlobals.CofTexts.GetLocalizedText("msg.InconsistentWorkbook", message, fileName);
                TraceLog.Warn(ApplicationBuilderLogCategory.Default, message);

                var title = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.MissingCustomUi", "Missing Excel CustomUi");
               
                // If no Office window is found, windowInterface stays null and the message box
                // opens without an owner.
                new OfficeWindowHelper(FrameworkGlobals.CofOfficeApplication).TryGetOfficeWindow(out var windowInterface);

                MessageBox.Show(windowInterface, message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }, DispatcherPriority.ApplicationIdle);
        }
        #region Internal 

        /// <summary>
        /// Tests a given file if it contains a Custom Ribbon
        /// </summary>
        /// <param name="filePath">The file to be inspected</param>
        /// <param name="result">The result whether the file contains a customRibbon</param>
        /// <returns>whether the operation ran successfully</returns>
        private static bool TryCheckRibbonCustomization(string filePath, out bool result)
        {
            result = false;
            try
            {
                // FileShare.ReadWrite lets the file be read while Excel still holds it open for
                // writing.
                using (var fromStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var fromDocument = SpreadsheetDocument.Open(fromStream, false))
                {
                    // Only the ribbon and backstage part matters; whether reading succeeded is
                    // reported separately through the return value.
                    result = fromDocument.RibbonAndBackstageCustomizationsPart != null;
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
