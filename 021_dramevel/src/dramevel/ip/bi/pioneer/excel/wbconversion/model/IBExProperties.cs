using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.wbconversion.model
{
    /// <summary>
    /// Properties taken over from a converted BEx workbook, by their BEx key.
    /// </summary>
    public interface IBExProperties : IEnumerable<KeyValuePair<string, string>>
    {
        string NonExistingValuesDisplay { get; }
    }
}
