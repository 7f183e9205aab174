/*
 * Detects whether an Excel workbook carries older saved content, and defines two small holders: a
 * ribbon control with flags marking which of its properties to refresh, and a translation key that
 * looks up localized text. LoaderServices keeps the Excel application it was built with.
 * HasActiveWorkbookLegacyContent first asks GetHiddenSheet for a worksheet with a fixed name and
 * checks that sheet's custom properties. Only when no such sheet exists does it search the
 * workbook's custom XML parts by namespace. The Sheets collection and the custom XML part
 * collections are released in finally blocks.
 */
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Excel;
using System;
using System.Runtime.InteropServices;

namespace dramevel.ip.bi.pioneer.cofloaderplugin
{
    public class LoaderServices
    {

        /// <summary>
        /// Set once in the constructor; the checks below take their workbook from the wrapper
        /// argument, not from this application.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Application ExcelApplication { get; }
   
        public LoaderServices(Microsoft.Office.Interop.Excel.Application excelApplication)
        {
            ExcelApplication = excelApplication;
        }

        /// <summary>
        /// Uses two mutually exclusive checks: the named sheet's custom properties when that sheet
        /// exists, otherwise the custom XML parts.
        /// </summary>
        public bool HasActiveWorkbookLegacyContent(ICofWorkbook cofWorkbook)
        {
            Microsoft.Office.Interop.Excel.Workbook activeWb = cofWorkbook.Workbook; 

            if (activeWb == null)
            {
                // A wrapper without an Excel workbook counts as legacy content.
                return true;
            }

            Microsoft.Office.Interop.Excel.Worksheet hiddenSheet =
                GetHiddenSheet(activeWb, "_dramevel.ip.bi.xl.hiddensheet");

            if (hiddenSheet != null)
            {
                Microsoft.Office.Interop.Excel.CustomProperties cpHidden = hiddenSheet.CustomProperties;

                foreach (Microsoft.Office.Interop.Excel.CustomProperty cp in cpHidden)
                {
                    // Names are compared exactly and case-sensitively, and either of the two
                    // property names is enough to return true.
                    if (cp.Name.Equals("serializedData2"))
                    {
                        return true;
                    }
                    if (cp.Name.Equals("serializedData"))
                    {
                        return true;
                    }
                }


                System.Runtime.InteropServices.Marshal.ReleaseComObject(cpHidden);
            }
            else // is null Check for Custom  XML needs Office2007+
            {
                // If CustomXMLParts is null, the null-conditional call leaves panelParts null and
                // the method falls through to false.
                Microsoft.Office.Core.CustomXMLParts customXMLParts = activeWb.CustomXMLParts;

                Microsoft.Office.Core.CustomXMLParts panelParts =
                    customXMLParts?.SelectByNamespace("http://www.sap.com/ip/bi/pioneer/excel/application");

                try
                {
                    if (panelParts != null && panelParts.Count > 0)
                    {
                        return true;
                    }
                }
                finally
                {
                    // Also runs on the true return, so both collections are released whichever way
                    // this branch exits.
                    if (panelParts != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(panelParts);
                    }
                    if (customXMLParts != null)
                    {
                        Marshal.ReleaseComObject(customXMLParts);
                    }
                }
            }

            return false;
        }

      

        /// <summary>
        /// Returns the first worksheet whose name equals name exactly (ordinal, case-sensitive), or
        /// null. The returned sheet is not released here, so the caller owns it.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Worksheet GetHiddenSheet(Microsoft.Office.Interop.Excel.Workbook activeWb, string name)
        {
            Microsoft.Office.Interop.Excel.Sheets activeSheets = activeWb.Worksheets;

            try
            {
                foreach (Microsoft.Office.Interop.Excel.Worksheet worksheet in activeSheets)
                {
                    if (worksheet.Name.Equals(name))
                    {
                        return worksheet;
                    }
                }
            }
            finally
            {
                // Releases only the Sheets collection, and does so even when a match is returned
                // from inside the loop.
                Marshal.ReleaseComObject(activeSheets);
            }

            return null;
        }
    }

    public class RibbonEntry
    {

        /// <summary>
        /// A combination of the bits below naming which properties of Control are to be updated.
        /// </summary>
        public RibbonEntry.UpdatePropertyFlags PropertyFlags { get; set; }

        /// <summary>
        /// Each value is a distinct bit, so values can be OR-ed together; None means no property.
        /// </summary>
        [Flags]
        public enum UpdatePropertyFlags
        {
            None = 0,
            Text = 1,
            Enabled = 2,
            Visible = 4,
            Image = 8,
            ToggleState = 16,
            Values = 32
        }

        public RibbonEntry(ICustomUiElement iControl, RibbonEntry.UpdatePropertyFlags iFlags)
        {
            this.Control = iControl;
            this.PropertyFlags = iFlags;
        }

        public RibbonEntry(ICustomUiElement iControl)
        {
            this.Control = iControl;
            // All six bits are set, value 63 (1+2+4+8+16+32), so every property is refreshed.
            this.PropertyFlags = RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Image | RibbonEntry.UpdatePropertyFlags.ToggleState | RibbonEntry.UpdatePropertyFlags.Values;
        }

        public ICustomUiElement Control
        {
            get;
            set;
        }
    }

    public class TranslationKey : TranslationKeyBase
    {
        public TranslationKey(string iKey, string iDefaultText, TranslationKeyBase.TranslationTextType iType, ICustomUiElement iUiElement)
            : base(iKey, iDefaultText, iType, iUiElement)
        {
        }

        public TranslationKey(string iPattern, string[] iKeys, string[] iDefaultTexts, TranslationKeyBase.TranslationTextType iType, ICustomUiElement iUiElement)
            : base(iPattern, iKeys, iDefaultTexts, iType, iUiElement)
        {
        }

        /// <summary>
        /// index picks the same position in Keys and DefaultTexts, so it must be valid for both
        /// arrays; no format arguments are passed.
        /// </summary>
        protected override string GetText(int index)
        {
            return CoLanguageOptions.GetLocalizedText(Keys[index], DefaultTexts[index], Array.Empty<object>());
        }
    }
}
