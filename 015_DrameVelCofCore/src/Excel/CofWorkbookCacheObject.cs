using System;
using System.Diagnostics;
using ExcelInterop = Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// Represents a cache object in the cache manager
    /// </summary>
    [DebuggerDisplay("{nameof(WorkbookId)} = {WorkbookId}, {nameof(WorkbookName)}  = {WorkbookName}, {nameof(IsEmbedded)} = {IsEmbedded}, {nameof(IsInplace)} = {IsInplace}")]
    class CofWorkbookCacheObject
    {
        /// <summary>
        /// Creates an instance of <see cref="CofWorkbookCacheObject"/>.
        /// </summary>
        /// <param name="id">unique id for the excel workbook object. Its the unique identification which is used in the CacheManager and its routines.</param>
        /// <param name="cofWorkbook">reference to the interface of <see cref="IInternalCofWorkbook"/>, the internal cof workbook implementation</param>
        /// <param name="fullName">excel workbook name. Example: testfile.xlsx</param>
        public CofWorkbookCacheObject(string id, IInternalCofWorkbook cofWorkbook, string fullName = null)
        {
            // The id is the cache key, so null, empty or whitespace-only ids are refused.
            if (string.IsNullOrWhiteSpace(id))
            {
                throw new ArgumentException($"Value cannot be null or whitespace.", nameof(id));
            }
            if (cofWorkbook == null)
            {
                throw new ArgumentNullException(nameof(cofWorkbook));
            }
            this.WorkbookId = id;
            this.CofWorkbook = cofWorkbook;
            // May stay null; the name is optional and can be set later through the property.
            this.WorkbookName = fullName;
        }

        /// <summary>
        /// Unique reference to an excel workbook
        /// </summary>
        public string WorkbookId { get; }

        /// <summary>
        /// Reference to the <see cref="IInternalCofWorkbook"/> implementation
        /// </summary>
        public IInternalCofWorkbook CofWorkbook { get; }

        /// <summary>
        /// Name of the Excel workbook
        /// </summary>
        public string WorkbookName { get; set; }

        /// <summary>
        /// Indicates whether the excel workbook is embedded, if known
        /// </summary>
        public bool? IsEmbedded { get; set; }

        /// <summary>
        /// Indicates whether the excel workbook is opened in place, if known
        /// </summary>
        public bool? IsInplace { get; set; }
    }
}
