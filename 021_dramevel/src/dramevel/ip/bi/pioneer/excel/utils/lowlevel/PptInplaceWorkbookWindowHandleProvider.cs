using DrameVel.Cof.Framework.Utilities.PInvoke.Adapter;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.Logging;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.utils.lowlevel
{
    /// <summary>
    /// Class contains utility methods that retrieve handle for Inplace Excel window in PowerPoint Landscape.
    /// </summary>
    internal sealed class PptInplaceWorkbookWindowHandleProvider : HandleProvider
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PptInplaceWorkbookWindowHandleProvider"/> class.
        /// </summary>
        /// <param name="windowsApiAdapter">The block with windows API functions.</param>
        public PptInplaceWorkbookWindowHandleProvider(IWindowsApi windowsApiAdapter) : base(windowsApiAdapter) { }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The list of handles that are retrieved using the PPT and Excel respective Class names.
        ///
        /// Hierarchy inplace class names are PPTFrameClass(PowerPoint)->MDIClient->mdiClass->EXCEL9->EXCEL7(Excel window)
        ///
        /// Reason for using FindWindowEx instead of FindWindow or FindWindowByCaption
        /// Undocumented behavior - If hwndParent is not NULL, FindWindow() searches only child windows of the desktop Windwow.
        /// It it is NULL, FindWindow() does not search child windows.
        /// Hence FindWindow handle will be returned as NULL for inplace Excel window.
        /// </summary>
        public override List<IntPtr> ControlHwndList
        {
            // Each read walks the live window tree again, so the result reflects windows open at
            // that moment and is not cached.
            get
            {
                IntPtr desktopWindowHandle = _windowsApi.GetDesktopWindow();
                // Without the desktop there is nothing to search from, so null is returned to tell
                // failure apart from an empty result.
                if (!IsValidHandle(desktopWindowHandle)) return null;    //error handling

                // Only direct children of the desktop are searched at each level, so every step of
                // the class chain must be walked in order; skipping a level finds nothing.
                var pptFrameClassHandleList = GetWindowHandles(desktopWindowHandle, "PPTFrameClass");
                // Only the top level reports failure as null; lower levels skip the failed branch
                // and keep going, so one bad frame does not hide inplace windows in other frames.
                if (pptFrameClassHandleList == null) return null;     //error handling

                // can have multiple PPT Excel inplace hwd
                var controlHwndList = new List<IntPtr>();

                // Several presentation frames, documents and embedded workbooks can be open at
                // once, so every level loops over all matches instead of taking the first.
                foreach (var pptFrameClassHandle in pptFrameClassHandleList)
                {
                    var mdiClientClassHandleList = GetWindowHandles(pptFrameClassHandle, "MDIClient");
                    if (mdiClientClassHandleList == null) continue;     //error handling

                    foreach (var mdiClientClassHandle in mdiClientClassHandleList)
                    {
                        var mdiClassHandleList = GetWindowHandles(mdiClientClassHandle, "mdiClass");
                        if (mdiClassHandleList == null) continue;    //error handling
                        foreach (var mdiClassHandle in mdiClassHandleList)
                        {
                            var excel9HandleList = GetWindowHandles(mdiClassHandle, "EXCEL9");
                            if (excel9HandleList == null) continue;      //error handling
                            foreach (var excel9Handle in excel9HandleList)
                            {
                                var excel7HandleList = GetWindowHandles(excel9Handle, "EXCEL7");
                                // An empty list is skipped as well as null, so only real workbook
                                // window handles are added.
                                if (excel7HandleList == null || excel7HandleList.Count == 0) continue;
                                controlHwndList.AddRange(excel7HandleList);
                            }
                        }
                    }
                }

                // The handles are joined for a debug log line, for example "1234; 5678" for two
                // windows, and an empty string when none were found.
                var retHandles = String.Join("; ", controlHwndList);
                CoLogger.Write("PptInplaceWorkbookWindowHandleProvider.ControlHwndList: " + retHandles, CoLogger.Severity.Verbose, (ILogCategory)null);

                // Can be an empty list when no presentation holds an inplace workbook; callers
                // must handle both empty and null.
                return controlHwndList;
            }
        }

        #endregion Properties
    }
}
