/*
 * Collects the measures with unsaved new values from every grid item of the active workbook and
 * returns them as a rectangular string table with three columns per entry.
 */
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.main;
using System.Collections.Generic;

namespace BiExcelBase.formulas
{
    public class SapGetChangedMeasures : SapVbaBase
    {
        /// <summary>
        /// One result row holds the query view name, structure member name and member name, in the
        /// column order Execute writes.
        /// </summary>
        private struct ListElement
        {
            public readonly string QueryViewName;
            public readonly string StructureMemberName;
            public readonly string MemberName;

            public ListElement(string queryViewName, string structureMemberName, string memberName)
            {
                QueryViewName = queryViewName;
                StructureMemberName = structureMemberName;
                MemberName = memberName;
            }
        }

        /// <summary>
        /// Items that are not EaItemGrid, or whose list is null or empty, are skipped; without an
        /// active workbook or item manager the result is just the placeholder row.
        /// </summary>
        public static object Execute()
        {
            // initialize and fill the list containing the elements 
            var unsavedData = new List<ListElement>();

            if (EaSession.Instance?.ActiveWbApplication?.ItemManager != null)
            {
                // iterate also through other data providers
                foreach (var kvp in EaSession.Instance.ActiveWbApplication.ItemManager.Items)
                {
                    var grid = kvp.Value as EaItemGrid;
                    if (grid?.ListOfMeasuresWithNewValues != null && grid.ListOfMeasuresWithNewValues.Count > 0)

                    {
                        foreach (var valuekvp in grid.ListOfMeasuresWithNewValues)
                        {
                            // Each entry's key pair supplies the query view from its Value and the
                            // structure member from its Key, and the entry's value supplies the
                            // member name from its Key.
                            var listelement = new ListElement(valuekvp.Key.Value, valuekvp.Key.Key, valuekvp.Value.Key);
                            unsavedData.Add(listelement);
                        }
                    }
                }
            }

            // if there are no unsaved values, return dummy strings
            if (unsavedData.Count == 0)
            {
                // return value should never be really empty to preserve column structure
                var dummy = new ListElement("NA","NA","NA");
                unsavedData.Add(dummy);
            }

            // create the return value
            var cellCount = unsavedData.Count;
            // The array is rows by 3, so two grids holding 2 and 1 changed measures give a 3×3
            // result, and no changes give a single 1×3 row of "NA".
            var values = new string[cellCount, 3];
            for (var i = 0; i < cellCount; i++)
            {
                values[i, 0] = unsavedData[i].QueryViewName;
                values[i, 1] = unsavedData[i].StructureMemberName;
                values[i, 2] = unsavedData[i].MemberName;
            }
            return values;
        }
    }
}
