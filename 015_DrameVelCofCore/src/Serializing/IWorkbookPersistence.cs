using DrameVel.Cof.Core.Excel;

namespace DrameVel.Cof.Core.Serializing
{
    /// <summary>
    /// Persistence that reads and writes the custom XML of one workbook
    /// </summary>
    public interface IWorkbookPersistence
    {
        /// <summary>
        /// The workbook whose custom XML parts are read and written
        /// </summary>
        CofWorkbook Workbook { get; set; }
    }
}
