/*
 * Adapts Excel's Workbooks collection to the add-in's IWorkbooks interface, wrapping each workbook
 * it returns in WorkbookWrap. It counts, looks up, adds, opens, closes and enumerates workbooks,
 * and every Excel call runs inside the session's office accessor. The three Open overloads differ
 * only in which optional arguments they supply, and all of them funnel into ExecuteOpen.
 * ExecuteOpen filters those arguments by type, times the open with the framework's profiling
 * service when one is present, and then calls Workbooks.Open.
 */
using System.Collections;
using dramevel.ip.bi.pioneer.addins.officewrap;
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    using DrameVel.Cof.Framework;
    using DrameVel.Cof.Interfaces.Profiling;
    using IO = System.IO;
    using Microsoft.Office.Interop.Excel;

    internal class WorkbooksWrap : excel.xl.IWorkbooks
    {
        private readonly Microsoft.Office.Interop.Excel.Workbooks _workbooks;

        public WorkbooksWrap(Microsoft.Office.Interop.Excel.Workbooks iWorkbooks)
        {
            _workbooks = iWorkbooks;
        }

        public int Count
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(
                    delegate { return _workbooks.Count; });
            }
        }

        /// <summary>
        /// Returns the first workbook whose Name, or the file-name part of its FullName, equals
        /// iName with ordinal, case-sensitive string equality. Returns null when no workbook
        /// matches.
        /// </summary>
        public ICrOfficeDocument GetItem(string iName)
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
                                                      {
                                                          foreach (Microsoft.Office.Interop.Excel.Workbook lWorkbook in _workbooks)
                                                          {
                                                              if (lWorkbook.Name == iName || IO.Path.GetFileName(lWorkbook.FullName) == iName)
                                                                  return new WorkbookWrap(lWorkbook);
                                                          }
                                                          return null;
                                                      });
        }

        public ICrOfficeDocument GetItem(int iIndex)
        {
            return GetOfficeAccessor().AccessXlReturn(
                delegate
                {
                    // Callers pass a zero-based index, but Excel's collection is one-based, so
                    // iIndex 0 maps to item 1. An iIndex equal to Count, or any negative value,
                    // gives null instead of an Excel error.
                    int lIndex = iIndex + 1;
                    if (lIndex < 1 || lIndex > _workbooks.Count)
                        return null;
                    return new WorkbookWrap(_workbooks[lIndex]);
                }
                );
        }

        public ICrOfficeDocument Add()
        {
            return GetOfficeAccessor().AccessXlReturn(
                delegate{return new WorkbookWrap(_workbooks.Add(System.Type.Missing));});
        }

        public void Close()
        {
            GetOfficeAccessor().AccessXlVoid(
                delegate{_workbooks.Close();});
        }

        public excel.xl.IWorkbook Add(string iTemplatePath)
        {
            return GetOfficeAccessor().AccessXlReturn(
                delegate{return new WorkbookWrap(_workbooks.Add(iTemplatePath));
            });
        }

        public IEnumerator GetEnumerator()
        {
            return GetOfficeAccessor().AccessXlReturn(
                delegate { return new EnumeratorWrap(_workbooks.GetEnumerator()); });
        }

        public ICrOfficeDocument Open(string iDocumentPath, bool iAddToMru, bool iUpdateLinks, bool iCorruptLoad)
        {
            // true becomes the int 3 and false the int 0. Because both are ints, they pass the
            // type filter in ExecuteOpen and reach Excel as UpdateLinks.
            var updateLinks = iUpdateLinks ? (object)3 : (object)0;
            return ExecuteOpen(iDocumentPath, iAddToMru, updateLinks, iCorruptLoad);
        }

        public ICrOfficeDocument Open(string iDocumentPath, bool iAddToMru)
        {
            // Both optional arguments stay Type.Missing, so Excel applies its own defaults for
            // link updating and corrupt-load handling.
            var corruptLoad = System.Type.Missing;
            var updateLinks = System.Type.Missing;
            return ExecuteOpen(iDocumentPath, iAddToMru, updateLinks, corruptLoad);
        }

        /// <summary>
        /// iCorruptLoad is forwarded only if it is a bool. Any other value, or null, is replaced by
        /// Type.Missing in ExecuteOpen.
        /// </summary>
        public ICrOfficeDocument Open(string iDocumentPath, bool iAddToMru, object iCorruptLoad)
        {
            var updateLinks = System.Type.Missing;
            return ExecuteOpen(iDocumentPath, iAddToMru, updateLinks, iCorruptLoad);
        }

        private ICrOfficeDocument ExecuteOpen(string documentPath, bool addToMru, object updateLinks, object corruptLoad)
        {
            // Profiling is optional. If the framework application or its profiling service is
            // null, Start is skipped, and using on a null value disposes nothing, so the open
            // still runs.
            using (FrameworkGlobals.CofOfficeApplication?.ProfilingService?.Start(this, ProfilingTimeType.Measurable, $"Excel Open Workbook: {IO.Path.GetFileName(documentPath)}"))
            {
                return GetOfficeAccessor().AccessXlReturn(
                delegate
                {
                    var corruptLoadEx = System.Type.Missing;
                    // Only a bool corrupt-load value and an int update-links value reach Excel.
                    // Anything else becomes Type.Missing, so a wrongly typed argument falls back
                    // to Excel's default instead of being passed through.
                    if (corruptLoad != System.Type.Missing && corruptLoad != null && corruptLoad is bool)
                    {
                        corruptLoadEx = corruptLoad;
                    }
                    var updateLinksEx = System.Type.Missing;
                    if (updateLinks != System.Type.Missing && updateLinks is int)
                    {
                        updateLinksEx = updateLinks;
                    }
                    // Arguments are positional. The order is the path, the update-links value, ten
                    // Type.Missing placeholders and then AddToMru. Next comes the base class's
                    // UseOfficeLanguageForFileOperations flag in the Local slot, and the
                    // corrupt-load value goes last.
                    return new WorkbookWrap(_workbooks.Open(documentPath, updateLinksEx, System.Type.Missing, System.Type.Missing, System.Type.Missing,
                        System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing,
                        System.Type.Missing, System.Type.Missing, addToMru, WorkbookWrapBase.UseOfficeLanguageForFileOperations, corruptLoadEx));
                }
                );
            }
        }

        /// <summary>
        /// Static so that the nested EnumeratorWrap can reach the accessor without an outer
        /// instance.
        /// </summary>
        private static CrOfficeAccessor GetOfficeAccessor()
        {
            return core.main.CrSession.Instance.OfficeAccessor;
        }

        #region Nested Types

        /// <summary>
        /// Hands out each Excel workbook as a WorkbookWrap. Current casts the interop item to
        /// Workbook inside the accessor and builds a new wrapper on every read.
        /// </summary>
        public class EnumeratorWrap : addins.officewrap.EnumeratorWrap
        {
            public EnumeratorWrap(IEnumerator xlEnumerator)
                : base(xlEnumerator)
            {
            }
            
            public override object Current
            {
                get
                {
                    return GetOfficeAccessor().AccessXlReturn(
                        delegate { return new WorkbookWrap((Microsoft.Office.Interop.Excel.Workbook)mXlEnumerator.Current); }
                    );
                }
            }
        }

        #endregion
    }
}
