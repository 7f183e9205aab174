using System;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace dramevel.ip.bi.pioneer.powerpoint.addin.ppt
{
    public class PaAddIn07Session
    {
        /// <summary>
        /// The static constructor builds the single instance once, when the type is first used.
        /// </summary>
        private static readonly PaAddIn07Session mInstance;
        private Excel.Workbook mExcelWorkbook;

        static PaAddIn07Session()
        {
            mInstance = new PaAddIn07Session();
        }

        private PaAddIn07Session()
        {
        }

        public static PaAddIn07Session Instance { get { return mInstance; } }

        /// <summary>
        /// Property to access the excel workbook for Charts creation
        /// </summary>
        public Excel.Workbook ExcelWorkbook
        {
            get
            {
                if (mExcelWorkbook == null)
                {
                    // This CLSID identifies Excel.Application. Excel is started hidden, and only
                    // when a chart first needs the workbook.
                    Type xlApp = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
                    Excel.Application xlExcelApp = (Excel.Application)Activator.CreateInstance(xlApp);
                    xlExcelApp.Visible = false;
                    mExcelWorkbook = xlExcelApp.Workbooks.Add(Type.Missing);
                }
                return mExcelWorkbook;
            }
        }

        /// <summary>
        /// Method being called on closing add in
        /// </summary>
        public void OnAddInShutdown()
        {
            try
            {
                if (mExcelWorkbook != null)
                {
                    // The workbook is closed without saving, then the hidden Excel instance is quit. Any errors on
                    // shutdown are ignored so closing the add-in is not blocked.
                    Excel.Application xlExcelApp = mExcelWorkbook.Application;
                    mExcelWorkbook.Close(false, Type.Missing, Type.Missing);
                    xlExcelApp.Quit();
                    Marshal.ReleaseComObject(mExcelWorkbook);
                    Marshal.ReleaseComObject(xlExcelApp);
                    mExcelWorkbook = null;
                }
            }
            catch (Exception)
            {
            }

        }
    }
}
