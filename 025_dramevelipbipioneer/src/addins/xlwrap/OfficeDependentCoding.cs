/*
 * Static helpers that call Excel and Office interop members directly rather than through the
 * office accessor used by the wrapper classes. WritePioneerXml and ReadPioneerXml treat the
 * workbook's custom XML parts in one fixed namespace as a single slot: writing deletes the
 * existing part before adding, reading returns its XML, and both throw CoException when more than
 * one part matches.
 */
using System;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.common.exceptions;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    public class OfficeDependentCoding
    {
        public static int ApplicationFormulaBarHeight(Application iApplication)
        {
            return iApplication.FormulaBarHeight;
        }

        public static void WritePioneerXml(Workbook iWorkbook, string iString)
        {
            CustomXMLParts wCustomXMLParts = iWorkbook.CustomXMLParts.SelectByNamespace("http://www.sap.com/ip/bi/pioneer/excel/application");
            if (wCustomXMLParts.Count > 1)
            {
                throw new CoException(105010);
            }
            else if (wCustomXMLParts.Count == 1)
            {
                // Custom XML part collections are indexed from 1, so this deletes the single
                // existing part before any new one is added.
                wCustomXMLParts[1].Delete();
            }
            // A null or empty string only deletes, so writing string.Empty clears the slot and a
            // later ReadPioneerXml returns string.Empty.
            if (iString != null && !iString.Equals(string.Empty))
            {
                wCustomXMLParts.Add(iString, Type.Missing);
            }
        }

        public static string ReadPioneerXml(Workbook iWorkbook)
        {
            CustomXMLParts wCustomXMLParts = iWorkbook.CustomXMLParts.SelectByNamespace("http://www.sap.com/ip/bi/pioneer/excel/application");
            if (wCustomXMLParts.Count == 0)
            {
                return string.Empty;
            }
            else if (wCustomXMLParts.Count > 1)
            {
                throw new CoException(105011);
            }
            else
            {
                return wCustomXMLParts[1].XML;
            }
        }

        public static ICustomXMLParts GetCustomXMLParts(Workbook workbook)
        {
            return new CustomXMLPartsWrap(workbook.CustomXMLParts);
        }
        public static string GetTextFromTextFrame2(Microsoft.Office.Interop.Excel.Shape iShape)
        {
            if (iShape.TextFrame2 != null && iShape.TextFrame2.TextRange != null)
            {
                return iShape.TextFrame2.TextRange.Text;
            }
            else
            {
                return null;
            }
        }
    }
}
