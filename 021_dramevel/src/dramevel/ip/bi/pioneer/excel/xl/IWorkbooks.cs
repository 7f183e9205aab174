using System.Collections;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Open workbooks of the application; a new one can be added from a template path.
    /// </summary>
    public interface IWorkbooks : ICrOfficeDocuments, IEnumerable
    {
        /// <summary>
        /// Add a workbook with template
        /// </summary>
        IWorkbook Add(string iTemplatePath);
    }
}
