/*
 * Looks up worksheet wrappers by string id, internal numeric id or underlying Excel sheet,
 * enumerates all of them, and exposes the model items keyed by string.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.models
{
    public interface IEaItemManager
    {
        EaWorksheet GetEaWorksheetById(string pioneerSheetId);

        EaWorksheet GetEaWorksheetByInternalId(long internalId);

        IEnumerator<EaWorksheet> GetEaWorksheetEnumerator();

        EaWorksheet GetEaWorksheetByXlSheet(IWorksheet xlSheet);

        Dictionary<string, CrModelItem> Items { get; }
    }
}
