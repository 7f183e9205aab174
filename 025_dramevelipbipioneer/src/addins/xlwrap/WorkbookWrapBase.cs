/*
 * Wraps an Excel interop Workbook behind the IWorkbook and ICrOfficeDocument interfaces, passing
 * nearly every read or call on the COM object through the session's office accessor as a lambda
 * given to AccessXlReturn or AccessXlVoid. Child objects such as sheets, windows, styles and names
 * come back freshly wrapped on each access rather than cached. The only state besides the workbook
 * reference is a lazily filled pair of row and column limits, which is read once and then reused.
 * Save methods report success from the workbook's Saved flag. Hidden-sheet helpers create, look up
 * and delete very hidden sheets by name, with fixed-name variants for the Pioneer sheet.
 */
using System;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Interfaces.Excel;
using dramevel.ip.bi.pioneer.core.main;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using XlSaveAsAccessMode = Microsoft.Office.Interop.Excel.XlSaveAsAccessMode;
using XlSheetVisibility = Microsoft.Office.Interop.Excel.XlSheetVisibility;
using XlSaveConflictResolution = Microsoft.Office.Interop.Excel.XlSaveConflictResolution;


namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    /// <summary>
    /// Base for workbook wrappers; derived classes can override FileFormat, Extension and
    /// ReleaseComObject, and each instance holds one interop workbook for its lifetime.
    /// </summary>
    public abstract class WorkbookWrapBase : IWorkbook, ICrOfficeDocument
    {
        /// <summary>
        /// Set once in the constructor and used by every member; there is no setter, so a wrapper
        /// never switches to another workbook.
        /// </summary>
        protected Workbook mXlWorkbook;

        /// <summary>
        /// Cached upper bounds filled by ReadMaxRowAndColumn; they are meaningful only after
        /// mMaxRowColPending becomes false.
        /// </summary>
        private int mMaxColumn;
        private int mMaxRow;
        /// <summary>
        /// Starts true so the first MaxRow or MaxColumn read queries Excel; it stays true after a
        /// failed read, so the next access retries.
        /// </summary>
        private bool mMaxRowColPending = true;

        public WorkbookWrapBase(Workbook iWorkbook)
        {
            // Even the field assignment runs inside the accessor, so construction follows the same
            // access path as all later calls.
            GetOfficeAccessor().AccessXlVoid(() =>
                                                 {
                                                     mXlWorkbook = iWorkbook;
                                                 });
        }

        public Workbook Workbook
        {
            get { return mXlWorkbook; }
        }

        public IWorksheets Worksheets
        {
            // A new WorksheetsWrap is built on every get, so callers comparing two results get
            // distinct wrapper objects.
            get { return GetOfficeAccessor().AccessXlReturn(() => new WorksheetsWrap(mXlWorkbook.Worksheets)); }
        }

        public IWorksheet Sheets(string iName)
        {
            // The cast assumes the named entry is a worksheet; a chart sheet with that name would
            // make the cast throw, and an unknown name fails inside the Sheets indexer.
            return GetOfficeAccessor().AccessXlReturn(() => new WorksheetWrap((Worksheet)mXlWorkbook.Sheets[iName]));
        }

        public IWorksheets Charts
        {
            // Charts are wrapped with the same worksheet-collection wrapper type as Worksheets.
            get { return GetOfficeAccessor().AccessXlReturn(() => new WorksheetsWrap(mXlWorkbook.Charts)); }
        }

        public IWorksheet ActiveSheet
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                                                              {
                                                                  // The active sheet can be a chart sheet; only a real
                                                                  // Worksheet is wrapped, otherwise null is returned.
                                                                  if (mXlWorkbook.ActiveSheet is Worksheet)
                                                                  {
                                                                      return new WorksheetWrap((Worksheet)mXlWorkbook.ActiveSheet);
                                                                  }
                                                                  return null;
                                                              });
            }
        }

        public IWindows Windows
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => new WindowsWrap(mXlWorkbook.Windows)); }
        }

        public IStyles Styles
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => new StylesWrap(mXlWorkbook.Styles)); }
        }

      public virtual int FileFormat
      {
         // The enum is cast to int so callers can compare it with numeric XlFileFormat codes.
         get { return GetOfficeAccessor().AccessXlReturn(() => (int)mXlWorkbook.FileFormat); }
      }

      public ICustomXMLParts CustomXMLParts
        {
            get
            {
                // Reading the custom XML parts is delegated to OfficeDependentCoding, which keeps
                // the Office-specific interop out of this class.
                return GetOfficeAccessor().AccessXlReturn(() => OfficeDependentCoding.GetCustomXMLParts(mXlWorkbook));
            }
        }

      public virtual string Extension
      {
         get { return GetOfficeAccessor().AccessXlReturn(() => GetFileFormatString()); }
      }

      /// <summary>
      /// Maps the current file format to an extension without a dot. Both xlWorkbookNormal and
      /// xlExcel8 give "xls", xlOpenXMLWorkbook gives "xlsx", xlExcel12 gives "xlsb" and the
      /// macro-enabled Open XML format gives "xlsm". Any other format, such as CSV, falls through
      /// and returns null.
      /// </summary>
      protected string GetFileFormatString()
      {
         string extension = null;

         // Reads the virtual FileFormat property, so an override in a derived class changes the
         // extension reported here too.
         switch ((int)FileFormat)
         {
            case (int)XlFileFormat.xlWorkbookNormal:
            case (int)XlFileFormat.xlExcel8:
               extension = "xls";
               break;

            case
               (int)XlFileFormat.xlOpenXMLWorkbook:
               extension = "xlsx";
               break;

            case (int)XlFileFormat.xlExcel12:
               extension = "xlsb";
               break;

            case (int)XlFileFormat.xlOpenXMLWorkbookMacroEnabled:
               extension = "xlsm";
               break;
         }
         return extension;
      }

        public string Name
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => mXlWorkbook.Name); }
        }

        public string CodeName
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => mXlWorkbook.CodeName); }
        }


        /// <summary>
        /// Unlike Name and Path, this getter logs any exception and returns an empty string instead
        /// of letting the error reach the caller.
        /// </summary>
        public string FullName
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                                                              {
                                                                  string name = string.Empty;
                                                                  try
                                                                  {
                                                                      name = mXlWorkbook.FullName;
                                                                  }
                                                                  catch (Exception ex)
                                                                  {
                                                                      CoLogger.Write(ex);
                                                                  }
                                                                  return name;
                                                              });
            }
        }

        public string Path
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => mXlWorkbook.Path); }
        }


        public bool Saved
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => mXlWorkbook.Saved); }
            // Setting Saved to true marks the workbook as unchanged, which stops Excel from
            // prompting to save it on close.
            set { GetOfficeAccessor().AccessXlVoid(() => mXlWorkbook.Saved = value); }
        }


        public void WritePioneerXml(string iString)
        {
            // The string is stored in the workbook through OfficeDependentCoding, and
            // ReadPioneerXml below returns it through the same helper.
            GetOfficeAccessor().AccessXlVoid(() => OfficeDependentCoding.WritePioneerXml(mXlWorkbook, iString));
        }

        public string ReadPioneerXml()
        {
            return GetOfficeAccessor().AccessXlReturn(() => OfficeDependentCoding.ReadPioneerXml(mXlWorkbook));
        }

      /// <summary>
      /// Saves under a caller-chosen numeric file format code and returns the workbook's Saved flag
      /// afterwards; exceptions from Excel are not caught here.
      /// </summary>
      public bool SaveAs(string fileName, int fileFormat, bool addToMru)
      {
         return GetOfficeAccessor().AccessXlReturn(() =>
            {
               // In order, the arguments give no password, no write-reservation password, no
               // read-only recommendation and no backup. Access mode stays unchanged, and on a
               // conflict the local session's changes win. The last argument is Excel's Local
               // flag, which controls whether file operations use Excel's language settings.
               mXlWorkbook.SaveAs(fileName, fileFormat, Type.Missing, Type.Missing, Type.Missing,
                  Type.Missing, XlSaveAsAccessMode.xlNoChange, XlSaveConflictResolution.xlLocalSessionChanges,
                  addToMru, Type.Missing, Type.Missing, UseOfficeLanguageForFileOperations);

               return mXlWorkbook.Saved;
            });
      }

      /// <summary>
      /// Read once from the locale configuration when the type is first used, then shared by every
      /// instance and both SaveAs overloads.
      /// </summary>
      internal static bool UseOfficeLanguageForFileOperations { get; } =
         LocaleConfiguration.Instance.UseOfficeLanguageForFileOperations.Value;
      

      /// <summary>
      /// Saves in the format Excel chooses, since the format argument is Type.Missing. When
      /// alertBeforeOverwrite is false, Excel's DisplayAlerts is switched off during the save so an
      /// existing file is overwritten without a prompt. The method returns Saved, or false if the
      /// save threw.
      /// </summary>
      public bool SaveAs(string fileName, bool addToMru, bool alertBeforeOverwrite = true)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
                                                          {
                                                              bool success = false;

                                                              bool oldState = false;
                                                              try {

                                                                  if (!alertBeforeOverwrite)
                                                                  {
                                                                      // The earlier DisplayAlerts value is captured only
                                                                      // on the suppression path. Otherwise oldState stays
                                                                      // false, which keeps the finally block from touching
                                                                      // the setting.
                                                                      oldState = mXlWorkbook.Application.DisplayAlerts;
                                                                      mXlWorkbook.Application.DisplayAlerts = false; 
                                                                  } 

                                                                  mXlWorkbook.SaveAs(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                                                     Type.Missing, XlSaveAsAccessMode.xlNoChange, XlSaveConflictResolution.xlLocalSessionChanges,
                                                                                     addToMru, Type.Missing, Type.Missing, UseOfficeLanguageForFileOperations);
                                                                  success = mXlWorkbook.Saved;}
                                                              catch (Exception)
                                                              {alertBeforeOverwrite = false;}
                                                              finally{
                                                                  // DisplayAlerts is set back to true only if it was
                                                                  // on before. For example, when alerts were on and
                                                                  // alertBeforeOverwrite is false, the save runs with
                                                                  // alerts off and then turns them on again whether or
                                                                  // not it succeeded.
                                                                  if (!alertBeforeOverwrite && oldState)
                                                                  {
                                                                      mXlWorkbook.Application.DisplayAlerts = true;
                                                                  } 
                                                              }

                                                              return success;
                                                          });
        }

        /// <summary>
        /// Returns the Saved flag after saving; any exception from Excel is swallowed and reported
        /// as false.
        /// </summary>
        public bool Save()
        {
          return GetOfficeAccessor().AccessXlReturn(() =>
            {
               bool success = false;

               try
               {
                  mXlWorkbook.Save();
                  success = mXlWorkbook.Saved;
               }
               catch (Exception)
               {}

               return success;
            });
        }

        public void SaveCopyAs(string iFileName)
        {
            // Writes a copy to the given file; the workbook's own path and Saved state are left as
            // they are.
            GetOfficeAccessor().AccessXlVoid(() => mXlWorkbook.SaveCopyAs(iFileName));
        }

        public void Close()
        {
            // All three arguments are missing, so Excel decides whether to save; with unsaved
            // changes and alerts on, this may show a prompt.
            GetOfficeAccessor().AccessXlVoid(() => mXlWorkbook.Close(Type.Missing, Type.Missing, Type.Missing));
        }

        public void Close(bool iSaveChanges)
        {
            // Passes the caller's choice as the SaveChanges argument, so Excel does not need to
            // ask.
            GetOfficeAccessor().AccessXlVoid(() => mXlWorkbook.Close(iSaveChanges, Type.Missing, Type.Missing));
        }

        public void Activate()
        {
            GetOfficeAccessor().AccessXlVoid(() => mXlWorkbook.Activate());
        }

        /// <summary>
        /// This getter reads the COM object directly, without the office accessor, and returns null
        /// if Excel throws; the property only has a value when the workbook is embedded in a
        /// container document.
        /// </summary>
        public object Container
        {
            get
            {
                object container;
                try
                {
                    container = mXlWorkbook.Container;
                }
                catch
                {
                    container = null;
                }

                return container;
            }
        }

        /// <summary>
        /// Two wrappers are equal when they wrap the same interop workbook; any object that is not
        /// a WorkbookWrap, including null, is unequal.
        /// </summary>
        public override bool Equals(object iFriend)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
                                                          {
                                                              if (iFriend is WorkbookWrap)
                                                              {
                                                                  WorkbookWrap wb = (WorkbookWrap)iFriend;
                                                                  return mXlWorkbook.Equals(wb.mXlWorkbook);
                                                              }
                                                              return false;
                                                          });
        }
        public override int GetHashCode()
        {
            // The hash comes from the wrapped workbook, matching Equals, which compares wrapped
            // workbooks.
            return GetOfficeAccessor().AccessXlReturn(() => mXlWorkbook.GetHashCode());
        }

        /// <summary>
        /// The value is filled lazily on first use; see ReadMaxRowAndColumn for how it is computed.
        /// </summary>
        public int MaxRow
        {
            get
            {
                if (mMaxRowColPending)
                {
                    ReadMaxRowAndColumn();
                }
                return mMaxRow;
            }
        }

        public int MaxColumn
        {
            get
            {
                if (mMaxRowColPending)
                {
                    ReadMaxRowAndColumn();
                }
                return mMaxColumn;
            }
        }


        public bool ProtectStructure
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => mXlWorkbook.ProtectStructure); }
        }

        public bool ReadOnly
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => mXlWorkbook.ReadOnly); }
        }


        public INames Names
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => new NamesWrap(mXlWorkbook.Names)); }
        }

        public int NamesCount
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => mXlWorkbook.Names.Count); }
        }

        /// <summary>
        /// Goto selects the range and scrolls it into view, which may switch the active sheet and
        /// workbook. A null range does nothing.
        /// </summary>
        public void HighlightRegion(IRange iRange)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
                {
                    if (iRange != null)
                    {
                        mXlWorkbook.Application.Goto(iRange.XlObj, Type.Missing);
                    }
                });
        }

        /// <summary>
        /// Does nothing here; derived classes may override it to release the underlying COM
        /// reference.
        /// </summary>
        public virtual void ReleaseComObject()
        {
        }

        /// <summary>
        /// Looks up the add-in's hidden sheet by its fixed name and returns null when the workbook
        /// has none.
        /// </summary>
        public IWorksheet GetPioneerHiddenSheet()
        {
            return GetHiddenSheet("_dramevel.ip.bi.xl.hiddensheet");
        }

        public IWorksheet CreatePioneerHiddenSheet()
        {
            return CreateHiddenSheet("_dramevel.ip.bi.xl.hiddensheet");
        }

        /// <summary>
        /// Fails with CrDocumentEditException when the workbook structure is protected, because
        /// adding a sheet would be refused. Otherwise it adds a sheet before the first worksheet,
        /// renames it and makes it very hidden, so it cannot be unhidden from Excel's user
        /// interface. It then tags the sheet with the loader's worksheet type in the Cof workbook
        /// cache.
        /// </summary>
        public IWorksheet CreateHiddenSheet(string iSheetName)
        {
            if (ProtectStructure)
            {
                throw new CrDocumentEditException(103022);
            }

            return GetOfficeAccessor().AccessXlReturn(() =>
                  {
                    var sheet = (Worksheet)mXlWorkbook.Worksheets.Add(mXlWorkbook.Worksheets[1], Type.Missing,
                                                                  Type.Missing, Type.Missing);
                    // Renaming fails inside Excel if another sheet already has this name, and the
                    // newly added sheet then stays in the workbook under its default name.
                    sheet.Name = iSheetName;
                    sheet.Visible = XlSheetVisibility.xlSheetVeryHidden;
                    // The Cof workbook and sheet objects come from the cache in Cof.Core; the type
                    // tag set on them is how the sheet is marked as the loader's own.
                    var coreApplication = DrameVel.Cof.Core.Excel.WorkbookCache.GetCofWorkbook(mXlWorkbook);
                    ICofWorksheet worksheetExtension = (ICofWorksheet)coreApplication.GetSheet(sheet);
                    worksheetExtension.WorksheetType = LoaderGlobals.AoWorksheetType; 
                    return new WorksheetWrap(sheet);
               });
    }

    /// <summary>
    /// Also refuses when the structure is protected. A missing sheet is not an error; the call just
    /// returns.
    /// </summary>
    public void RemoveHiddenSheet(string iSheetName)
      {
         if (ProtectStructure)
         {
            throw new CrDocumentEditException(103022);
         }

         var sheet = GetHiddenSheet(iSheetName);
         if (sheet != null)
         {
            // This goes through the session's Excel application rather than the workbook's. Alerts
            // are suppressed only for the delete, so Excel does not ask for confirmation, and the
            // previous value is then restored.
            var oldDisplayAlerts = EaSession.Instance.XlApplication.DisplayAlerts;
            EaSession.Instance.XlApplication.DisplayAlerts = false;
            sheet.Delete();
            EaSession.Instance.XlApplication.DisplayAlerts = oldDisplayAlerts;
         }
      }

        /// <summary>
        /// Despite the name, this matches any worksheet, visible or not. The name comparison is
        /// ordinal and case-sensitive, the first match wins, and chart sheets are never checked.
        /// </summary>
        public IWorksheet GetHiddenSheet(string iName)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
                                                          {
                                                              IWorksheet ws = null;
                                                              foreach (Worksheet sheet in mXlWorkbook.Worksheets)
                                                              {
                                                                  if (sheet.Name.Equals(iName))
                                                                  {
                                                                      ws = new WorksheetWrap(sheet);
                                                                      break;
                                                                  }
                                                              }
                                                              return ws;
                                                          });
        }
      

        /// <summary>
        /// Only built-in document properties are searched. A missing property, a property without a
        /// value or any exception all yield null.
        /// </summary>
        public object GetDocumentPropertyValue(string iPropertyName)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
                                                          {
                                                              object result = null;
                                                              try
                                                              {
                                                                  object propobj = mXlWorkbook.BuiltinDocumentProperties;
                                                                  // The type test guards the cast, so an unexpected
                                                                  // COM object gives null instead of an invalid cast.
                                                                  if (propobj is DocumentProperties)
                                                                  {
                                                                      DocumentProperties buildinDocProps = (DocumentProperties)propobj;
                                                                      DocumentProperty prop = buildinDocProps[iPropertyName];
                                                                      if (prop != null)
                                                                      {
                                                                          result = prop.Value;
                                                                      }
                                                                  }
                                                              }
                                                              catch (Exception)
                                                              {
                                                              }
                                                              return result;
                                                          });
        }

        /// <summary>
        /// Every accessor call in this class goes through the session's single office accessor, so
        /// all wrappers share one access path to Excel.
        /// </summary>
        protected CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }

        private IWorksheet GetActiveSheet()
        {
            if (mXlWorkbook.ActiveSheet is Worksheet)
            {
                return new WorksheetWrap((Worksheet)mXlWorkbook.ActiveSheet);
            }
            return null;
        }

        /// <summary>
        /// Derives the bounds as the application's total column and row counts minus one. For
        /// example, if Excel reports 16384 columns and 1048576 rows, MaxColumn becomes 16383 and
        /// MaxRow 1048575. The pending flag is checked again inside the accessor, and it is cleared
        /// only after both reads succeed.
        /// </summary>
        private void ReadMaxRowAndColumn()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
                                                 {
                                                     if (mMaxRowColPending)
                                                     {
                                                         try
                                                         {
                                                             mMaxColumn = mXlWorkbook.Application.Columns.Count - 1;
                                                             mMaxRow = mXlWorkbook.Application.Rows.Count - 1;
                                                             mMaxRowColPending = false;
                                                         }
                                                         catch (Exception)
                                                         {
                                                             // On failure the previous values stay in the fields,
                                                             // and MaxRow or MaxColumn return them while the next
                                                             // access tries again.
                                                             mMaxRowColPending = true;
                                                         }
                                                     }
                                                 });
        }
   
  }
}
