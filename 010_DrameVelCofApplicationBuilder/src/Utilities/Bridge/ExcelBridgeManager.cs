using System;
using System.Linq;
using DrameVel.Cof.ApplicationBuilder.COM;
using DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles;
using DrameVel.Cof.Core.CustomUI;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Core.Office;
using DrameVel.Cof.Core.Utilities;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using Microsoft.Win32;
using AlviRia;
using Excel = Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.ApplicationBuilder.Utilities.Bridge
{
    internal class ExcelBridgeManager : BridgeManagerImpl
    {
        public override void RegisterBridge(ICofDocument cofDocument)
        {
            // The cast and the type test check the same thing; the throw below ensures the
            // workbook is never null after this point.
            var workbook = cofDocument as IInternalCofWorkbook;
            if (!(cofDocument is IInternalCofWorkbook))
            {
                throw new InvalidOperationException(
                    "ExcelBridgeManager.RegisterBridge(ICofDocument doc) must be called from an Excel Workbook.");
            }

            var excelApp = FrameworkGlobals.CofOfficeApplication as CofExcelApplication;
            if (null == excelApp)
            {
                throw new InvalidOperationException(
                    "ExcelBridgeManager.RegisterBridge(ICofDocument doc) must be called from Excel only.");
            }

            // The bridge is only needed for workbooks that keep their Excel CustomUI.
            if (CustomUiStatusEnum.AppBuilderCustomUi != workbook.CustomUiStatus || BridgeIsRegistered)
            {
                // either the Excel custom UI is not kept, or the bridge is already registered.
                return;
            }

            var wasEventsEnabled = false;
            if (!BridgeHasBeenLoaded(excelApp))
            {
                Excel.AddIns addIns = null;
                Excel.AddIn addIn = null;
                try
                {
                    // The callback implementation must be set before Excel loads the bridge,
                    // because the bridge calls it during loading.
                    EmbeddedProfileCallbacks.SetImplementation(new EmbeddedProfileCallbacksImplementation());

                    // load the bridge only, if it is not already loaded. (BridgeHasBeenLoaded = (Workbook_AfterLoad in our Excel RibbonBridgeRibbon).
                    var bridgeName = BridgeName;
                    addIns = excelApp.ExcelApplication.AddIns;
                    addIn = addIns.Add(bridgeName);
                    // Call Installed=true, so Excel loads the bridge COM Add-In which will later call the Workbook_AfterLoad event of the bridge to load the profile.

                    if (addIn != null)
                    {
                        // Toggling enable events is required to trigger the Excel Loading process
                        if (excelApp.ExcelApplication.EnableEvents)
                        {
                            wasEventsEnabled = true;
                            excelApp.ExcelApplication.EnableEvents = false;
                        }

                        // Setting Installed to false and then true forces Excel to load the
                        // add-in, even if it was already marked installed.
                        addIn.Installed = false;
                        addIn.Installed = true;

                        // Check whether the bridge and callbacks are loaded.
                        BridgeIsRegistered = BridgeHasBeenLoaded(excelApp);
                    }
                    return;
                }
                catch (Exception ex)
                {
                    TraceLog.Error(ApplicationBuilderLogCategory.Default, ex, "An error occurred while trying to load the Application Builder COM Bridge.");
                    return;
                }
                finally
                {
                    // EnableEvents is restored only if it was on before, so an earlier disabled
                    // state is kept.
                    if (wasEventsEnabled)
                    {
                        excelApp.ExcelApplication.EnableEvents = true;
                    }

                    if (addIns != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(addIns);
                    }

                    if (addIn != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(addIn);
                    }
                }
            }

            // The bridge was loaded earlier, possibly by another path, so it only needs to be
            // marked as registered.
            BridgeIsRegistered = true;
            return;
        }

        public override void UnregisterBridge()
        {
            if (!(FrameworkGlobals.CofOfficeApplication is CofExcelApplication excelApp))
            {
                throw new InvalidOperationException();
            }

            var wasEventsEnabled = false;

            try
            { // Releasing COM Instances in this case should be skipped, as only the enumarable AddIn will be reset
                var addIns = excelApp.ExcelApplication.AddIns;
                // With no add-ins listed there is nothing to uninstall, and the registry is not
                // checked either.
                if (addIns.Count < 1)
                    return;

                // Iterate through all Excel AddIns found to check if one with given ProgIDs is present                
                // If it is present, uninstall it
                var bridgeAddIn = addIns.OfType<Excel.AddIn>().FirstOrDefault(a => string.Equals(BridgeName, a.progID, StringComparison.OrdinalIgnoreCase));
                if (bridgeAddIn != null)
                {
                    // Toggling enable events is required to trigger the Excel Loading process
                    if (excelApp.ExcelApplication.EnableEvents)
                    {
                        wasEventsEnabled = true;
                        excelApp.ExcelApplication.EnableEvents = false;
                    }

                    bridgeAddIn.Installed = false;
                    
                    // Uninstalling the AddIn is not enough, as setting Installed = false removes it from the XML file,
                    // but leaves the reference the COM-Object in the registry, which cannot be handled by the AddIns Api.
                    RemoveExcelBridgeAddInFromRegistry(excelApp);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(ApplicationBuilderLogCategory.Default, ex, "An Error occurred while trying to deactivate the Sap CustomUi Bridge for Excel");
            }
            finally
            {
                if (wasEventsEnabled)
                {
                    excelApp.ExcelApplication.EnableEvents = true;
                }
            }
        }
        /// <summary>
        /// Checks, whether the bridge has been loaded. (i.e. the Workbook_AfterLoad function of our Excel bridge XLAM-AddIn has been called).
        /// 
        /// Uses an Excel Named Formula, which updates as soon, as the Excel Bridge-AddIn and the Callback interferes are loaded.
        /// </summary>
        /// <param name="excelApplication"></param>
        /// <returns></returns>
        private bool BridgeHasBeenLoaded(CofExcelApplication excelApplication)
        {
            try
            {
                // The bridge defines this function; before it loads, Evaluate gives an error value
                // instead of a string, which counts as not loaded.
                const string expr = "=WorkbookProfile_BridgeLoaded()";
                var result = excelApplication.ExcelApplication.Evaluate(expr) as string;
                return !string.IsNullOrEmpty(result) && string.Compare(result, "Loaded", StringComparison.InvariantCultureIgnoreCase) == 0;
            }
            catch
            {
                return false;
            }            
        }

        /// <summary>
        /// Removes the any value that contains a reference to the Excel COM AddIn, which provides the Callbacks
        /// </summary>
        /// <param name="excelApplication"></param>
        /// <returns>True, if the registry entry has been removed</returns>
        private bool RemoveExcelBridgeAddInFromRegistry(CofExcelApplication excelApplication)
        {
            try
            {
                // The key depends on the running Excel version, so only that version's options are
                // changed.
                var regPath = $@"SOFTWARE\Microsoft\Office\{excelApplication.ExcelApplication.Version}\Excel\Options";
                var registryKey = Registry.CurrentUser.OpenSubKey(regPath, true);
                if (registryKey == null) return false;
                var valueNames = registryKey.GetValueNames();
                if (valueNames == null || valueNames.Length == 0) return false;

                // Only string values are checked, and only the first one naming the bridge is
                // deleted.
                foreach (var valueName in valueNames)
                {
                    if (registryKey.GetValueKind(valueName) != RegistryValueKind.String)
                        continue;

                    var value = registryKey.GetValue(valueName) as string;
                    // Double negative: a value is deleted when it is non-empty and contains the
                    // bridge name.
                    if (!(string.IsNullOrEmpty(value) || !value.Contains(BridgeName)))
                    {
                        registryKey.DeleteValue(valueName);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(ApplicationBuilderLogCategory.Default, ex, $"An error occurred while trying to remove the registry value containing the reference to {BridgeName}");
            }

            return false;
        }
    }
}
