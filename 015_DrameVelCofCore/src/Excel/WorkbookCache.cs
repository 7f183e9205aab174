/*
 * Keeps a process-wide list that maps a workbook id to a spreadsheet full name, an ICofWorkbook
 * object and embedding flags. Callers look entries up by full name, id or object, and the create
 * paths add a new entry through WorkbookFactory. All access is serialized on the WorkbookCache
 * type object: the Synchronized static methods lock on it, and EnumerateCofWorkbooks locks on it
 * explicitly. Removal also tells the application builder service to drop the document. While
 * WorkbookIsSaving is set, lookups that would create an entry return null instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using Microsoft.Office.Interop.Excel;
using xlApp = Microsoft.Office.Interop.Excel.Application;

namespace DrameVel.Cof.Core.Excel
{
    public partial class WorkbookCache
    {
        #region Internal fields

        /// <summary>
        /// Holds the cache entries and is only touched while holding the type lock. It is never
        /// checked for duplicates on insert, so the create paths rely on a failed lookup first.
        /// </summary>
        private static readonly List<CofWorkbookCacheObject> _cachedWorkbooks = new List<CofWorkbookCacheObject>();

        #endregion

        #region Public properties

        /// <summary>
        /// Each enumeration of this property starts a new iterator, so each one takes its own
        /// snapshot.
        /// </summary>
        public static IEnumerable<ICofWorkbook> CofWorkbooks => EnumerateCofWorkbooks();

        private static IEnumerable<ICofWorkbook> EnumerateCofWorkbooks()
        {
            List<ICofWorkbook> snapshot;
            // This is the same monitor that MethodImplOptions.Synchronized uses for static
            // methods, so the copy cannot interleave with additions or removals.
            lock (typeof(WorkbookCache))
            {
                snapshot = _cachedWorkbooks.Select(cachedWb => cachedWb.CofWorkbook).ToList<ICofWorkbook>();
            }

            // Yielding happens outside the lock, so a caller's loop neither holds the lock nor
            // sees the list change underneath it.
            foreach (ICofWorkbook cofWorkbook in snapshot)
            {
                yield return cofWorkbook;
            }
        }

        #endregion

        #region Internal properties

        /// <summary>
        /// Must be set before any create path runs, because CreateAndCacheCofWorkbook calls it
        /// without a null check.
        /// </summary>
        internal static ICofWorkbookFactory WorkbookFactory { get; set; }

        #endregion Internal properties

        #region Public methods

        /// <summary>
        /// Existing entries are still returned while this is true. Only the creation of missing
        /// entries is suppressed.
        /// </summary>
        public static bool WorkbookIsSaving { get; set; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void UpdateWorkbookName(
            string workbookFullName,
            string id)
        {
            if (string.IsNullOrWhiteSpace(workbookFullName))
            { throw new ArgumentException("workbookFullName"); }

            if (string.IsNullOrWhiteSpace(id))
            { throw new ArgumentException("id"); }

            // Ids compare with case-sensitive ordinal equality, unlike full names, which ignore
            // case.
            CofWorkbookCacheObject wb = _cachedWorkbooks.FirstOrDefault(wb => wb.WorkbookId == id);

            if (wb != null)
            {
                wb.WorkbookName = workbookFullName;
            }
            else
            {
                throw new ArgumentException($"Workbook with {id} couldn't be found.", nameof(id));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void RemoveWorkbookFromCacheById(string workbookId)
        {
            if (string.IsNullOrWhiteSpace(workbookId))
            { throw new ArgumentNullException(nameof(workbookId)); }

            // When no entry matches, nothing is thrown: the log and the RemoveDocument call still
            // happen for the id.
            _cachedWorkbooks.RemoveAll(wb => wb.WorkbookId == workbookId);

            TraceLog.Info(
                FrameworkLogCategory.Default,
                $"Remaining existing workbooks in cache:{Environment.NewLine}" +
                $"{string.Join(Environment.NewLine, _cachedWorkbooks.Select(wb => $"{wb.WorkbookId} -> {wb.WorkbookName}"))}");

            // The null-conditional skips only a missing builder service. CofOfficeApplication
            // itself is dereferenced.
            FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService?.RemoveDocument(workbookId);
        }

        /// <summary>
        /// Removes, by id, every entry whose workbook is no longer among the open workbooks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void RemoveClosedWorkbooks(Workbooks openWorkbooks)
        {
            // The id list is copied with ToList because RemoveWorkbookFromCacheById mutates
            // _cachedWorkbooks. The re-entrant call works because Monitor locks are re-entrant on
            // the same thread.
            var openNames = openWorkbooks.Cast<Workbook>().Select(workbook => workbook.FullName).ToList();
            // For example, with open names ["C:\a.xlsx"] and entries for "c:\A.xlsx" and
            // "C:\b.xlsx", only the second is removed, because the comparison ignores case.
            foreach (var closed in _cachedWorkbooks.Where(wb => !openNames.Any(name => AreWorkbookNamesEqual(name, wb.WorkbookName))).ToList())
            {
                RemoveWorkbookFromCacheById(closed.WorkbookId);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void RemoveWorkbookFromCacheByFullName(
            string workbookFullName)
        {
            if (string.IsNullOrWhiteSpace(workbookFullName))
            { throw new ArgumentNullException(nameof(workbookFullName)); }

            // The id is read before RemoveAll deletes the entry. create: false keeps an unknown
            // name from adding an entry just to remove it.
            string workbookId =
                (GetCofWorkbookByFullName(
                    workbookFullName,
                    create: false) as ICofWorkbook)?.Id;

            _cachedWorkbooks.RemoveAll(
                wb => AreWorkbookNamesEqual(
                    workbook1: wb.WorkbookName,
                    workbook2: workbookFullName));

            TraceLog.Info(
                FrameworkLogCategory.Default,
                $"Remaining existing workbooks in cache:{Environment.NewLine}" +
                $"{string.Join(Environment.NewLine, _cachedWorkbooks.Select(wb => $"{wb.WorkbookId} -> {wb.WorkbookName}"))}");

            // An unknown name leaves workbookId null, so the builder service is not told to remove
            // anything.
            if (!string.IsNullOrEmpty(workbookId))
            {
                FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService?.RemoveDocument(workbookId);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static string GetWorkbookId(
            Workbook workbook,
            bool create = true)
        {
            if (workbook == null)
            { throw new ArgumentNullException(nameof(workbook)); }

            // The match uses the live FullName, so a workbook saved under a new name is not found
            // until UpdateWorkbookName records it.
            CofWorkbookCacheObject wb = _cachedWorkbooks.FirstOrDefault(
                wb => AreWorkbookNamesEqual(
                    workbook1: wb.WorkbookName,
                    workbook2: workbook.FullName));

            if (wb != null)
            {
                return wb.WorkbookId;
            }
            else
            {
                if (create)
                {
                    if (WorkbookIsSaving)
                    {
                        return null;
                    }
                    else
                    {
                        // No id is passed here, so the new entry gets a fresh GUID string.
                        wb = CreateAndCacheCofWorkbook(workbookFullName: workbook.FullName);

                        return wb.WorkbookId;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static ICofWorkbook GetCofWorkbook(
            Workbook workbook,
            bool create = true)
        {
            if (workbook == null)
            { throw new ArgumentNullException(nameof(workbook)); }

            return GetCofWorkbookByFullName(
                workbookFullName: workbook.FullName,
                create: create);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static ICofWorkbook GetCofWorkbookById(
            string id,
            bool create = true)
        {
            if (string.IsNullOrWhiteSpace(id))
            { throw new ArgumentNullException(nameof(id)); }

            CofWorkbookCacheObject wb = _cachedWorkbooks.FirstOrDefault(
                wb => wb.WorkbookId == id);

            // When both conditions hold, the requested id is kept as the new entry's id instead of
            // a generated GUID.
            if (wb == null & create)
            {
                if (WorkbookIsSaving)
                {
                    return null;
                }
                else
                {
                    wb = CreateAndCacheCofWorkbook(id: id);

                    return wb.CofWorkbook;
                }
            }
            else
            {
                // This returns the cached object, or null when the id is unknown and create is
                // false.
                return wb?.CofWorkbook;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static ICofWorkbook GetCofWorkbookByFullName(
            string workbookFullName,
            bool create = true)
        {
            if (string.IsNullOrWhiteSpace(workbookFullName))
            { throw new ArgumentNullException(nameof(workbookFullName)); }

            CofWorkbookCacheObject wb = _cachedWorkbooks.FirstOrDefault(
                wb => AreWorkbookNamesEqual(
                    workbook1: wb.WorkbookName,
                    workbook2: workbookFullName));

            if (wb == null)
            {
                if (create)
                {
                    if (WorkbookIsSaving)
                    {
                        return null;
                    }
                    else
                    {
                        wb = CreateAndCacheCofWorkbook(
                            workbookFullName: workbookFullName);

                        return wb.CofWorkbook;
                    }
                }
                else
                {
                    return null;
                }
            }

            return wb?.CofWorkbook;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static Workbook GetXlWorkbookByCofWorkbook(
            ICofWorkbook cofWorkbook)
        {
            if (cofWorkbook == null)
            { throw new ArgumentNullException(nameof(cofWorkbook)); }

            // The comparison is by reference, since == on an interface type compares references.
            // An equal but separate instance does not match.
            CofWorkbookCacheObject wb = _cachedWorkbooks.FirstOrDefault(
                wb => wb.CofWorkbook == cofWorkbook);

            if (wb == null)
            {
                // Unlike the other lookups, an unknown object throws here instead of returning
                // null.
                throw new ArgumentException("CofWorkbook " + cofWorkbook.Id + " cannot be found in cache");
            }

            // The result can still be null if the cached name is not among the currently open
            // workbooks.
            return GetXlWorkbookById(wb.WorkbookId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void SetEmbeddedInfo(
            string workbookFullName,
            bool embedded,
            bool isInplace)
        {
            if (string.IsNullOrWhiteSpace(workbookFullName))
            { throw new ArgumentNullException(nameof(workbookFullName)); }

            CofWorkbookCacheObject wb =
                _cachedWorkbooks.FirstOrDefault(
                    wb => AreWorkbookNamesEqual(
                        workbook1: wb.WorkbookName,
                        workbook2: workbookFullName));

            // An unknown name is ignored silently, so flags cannot be stored before the entry
            // exists.
            if (wb != null)
            {
                wb.IsEmbedded = embedded;
                wb.IsInplace = isInplace;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static (bool isEmbedded, bool isInplace) GetEmbeddedInfo(
            string workbookFullName)
        {
            if (string.IsNullOrWhiteSpace(workbookFullName))
            { throw new ArgumentNullException(nameof(workbookFullName)); }

            CofWorkbookCacheObject wb =
                _cachedWorkbooks.FirstOrDefault(
                    wb => AreWorkbookNamesEqual(
                        workbook1: wb.WorkbookName,
                        workbook2: workbookFullName));

            // A missing entry, or a flag that is not true, both read as false, so callers cannot
            // tell "not cached" from "not embedded".
            bool isEmbedded = wb != null && wb.IsEmbedded == true;
            bool isInplace = wb != null && wb.IsInplace == true;

            return (isEmbedded, isInplace);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static (bool isEmbedded, bool isInplace) GetEmbeddedInfo(
            ICofWorkbook workbook)
        {
            if (workbook == null)
            { throw new ArgumentNullException(nameof(workbook)); }

            CofWorkbookCacheObject wb =
                _cachedWorkbooks.FirstOrDefault(
                    wb => wb.CofWorkbook == workbook);

            bool isEmbedded = wb != null && wb.IsEmbedded == true;
            bool isInplace = wb != null && wb.IsInplace == true;

            return (isEmbedded, isInplace);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static bool HasEmbeddedInfo(
            ICofWorkbook workbook)
        {
            if (workbook == null)
            { throw new ArgumentNullException(nameof(workbook)); }

            CofWorkbookCacheObject wb =
                _cachedWorkbooks.FirstOrDefault(
                    wb => wb.CofWorkbook == workbook);

            // This is false when no entry exists. Otherwise it depends on both flags being
            // non-null, which separates "never set" from "set to false".
            return wb?.IsEmbedded != null && wb?.IsInplace != null;
        }

        #endregion Public methods

        #region Private methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private static void TraceContent()
        {
            // Formats every entry as a table with the WorkbookId and WorkbookName columns for
            // verbose logging.
            string workbooks =
                _cachedWorkbooks.ToTabularString("WorkbookId", "WorkbookName");

            TraceLog.Verbose(
                FrameworkLogCategory.Default,
                $"Content of WorkbookCache:{Environment.NewLine}" +
                $"{workbooks}");
        }

        /// <summary>
        /// Full names compare ordinally without case, so "C:\A.xlsx" matches "c:\a.xlsx". Two nulls
        /// are equal, while null never equals a non-null name.
        /// </summary>
        /// <summary>
        /// The open workbook of the spreadsheet program whose full name is cached under this id,
        /// or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static Workbook GetXlWorkbookById(string workbookId)
        {
            // A null workbookId matches only entries whose id is null.
            var wb = _cachedWorkbooks.FirstOrDefault(cached => cached.WorkbookId == workbookId);
            // The as cast gives null when the current office application is not the spreadsheet
            // host, and the method then returns null.
            xlApp application = (FrameworkGlobals.CofOfficeApplication as ICofExcelApplication)?.ExcelApplication;
            if (wb == null || application == null)
            {
                return null;
            }
            // Scans the host's open workbooks by full name, so a closed or renamed workbook yields
            // null.
            return application.Workbooks.Cast<Workbook>().FirstOrDefault(workbook => AreWorkbookNamesEqual(workbook.FullName, wb.WorkbookName));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private static bool AreWorkbookNamesEqual(
            string workbook1,
            string workbook2)
        {
            return string.Equals(
                a: workbook1,
                b: workbook2,
                comparisonType: StringComparison.OrdinalIgnoreCase);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private static CofWorkbookCacheObject CreateAndCacheCofWorkbook(
            string workbookFullName = default,
            string id = default)
        {
            // Both null and whitespace ids are replaced by a new GUID string.
            if (string.IsNullOrWhiteSpace(id))
            { id = Guid.NewGuid().ToString(); }

            // The cast throws InvalidCastException if the factory returns an object that is not
            // IInternalCofWorkbook. In that case nothing is added to the cache.
            IInternalCofWorkbook cofWorkbook = (IInternalCofWorkbook)WorkbookFactory.CreateCofWorkbook(id);

            CofWorkbookCacheObject wb =
                new CofWorkbookCacheObject(
                        id: id,
                        cofWorkbook: cofWorkbook,
                        fullName: workbookFullName);

            // workbookFullName may be null here when called from GetCofWorkbookById. Such an entry
            // then matches only null names in AreWorkbookNamesEqual.
            _cachedWorkbooks.Add(wb);

            TraceLog.Verbose(
                FrameworkLogCategory.Default,
                $"Added workbook to the cache: {id} -> {workbookFullName}");

            // The full table is logged after every insert.
            TraceContent();

            return wb;
        }

        #endregion Private methods
    }
}
