/*
 * When a sheet range changes, finds grid items whose table design formulas refer to that range and
 * lets those grids react. GetTableDesignFormulas gathers each grid's table design formulas per
 * worksheet model. GetMatchingDependentsFromTableDesign has the extractor turn those formulas into
 * referenced ranges, including indirect ones via defined names, and returns each extractor key
 * with at least one referenced range overlapping the change. HandleSheetChange drops dependents
 * already covered by other modules, then groups the rest by PioneerSheetId. For each group it
 * merges the ranges and calls HandleSheetChange on every EaItemGrid of that sheet overlapping the
 * merged range, returning whether any grid reported an update.
 */
namespace BiExcelBase.models.WbApplication
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.items;
    using dramevel.ip.bi.pioneer.excel.models;
    using dramevel.ip.bi.pioneer.excel.utils;
    using dramevel.ip.bi.pioneer.excel.xl;
    using DrameVel.Cof.Interfaces.Excel.Formulas;
    using DrameVel.Cof.Interfaces.Excel.Protection;
    using dramevel.ip.bi.pioneer.common.Logging;
    using formulas;
    using views.grid;
    using xl;

    public class SheetChangeHandlerForTableDesignFormulas
    {
        private readonly IEaItemManager _eaItemManager;
        private readonly IWorkbook _workbook;
        private readonly IFormulasRangeReferencesExtractor _extractor;

        public SheetChangeHandlerForTableDesignFormulas(IEaItemManager eaItemManager, IWorkbook workbook, IFormulasRangeReferencesExtractor extractor)
        {
            _eaItemManager = eaItemManager ?? throw new ArgumentNullException("eaItemManager");
            _workbook = workbook ?? throw new ArgumentNullException("workbook");
            _extractor = extractor ?? throw new ArgumentNullException("extractor");
        }

        /// <param name="alreadyProcessedRanges">
        ///     Set of ranges already recalculated from other modules, to avoid checking twice on
        ///     the same regions. Avoid calling this method on a range contained or contained in
        ///     another range on this list.
        /// </param>
        public bool HandleSheetChange(IRange xlRange, IReadOnlyCollection<EaRange> alreadyProcessedRanges,
            ILockUnlockInfo lockUnlockInfo)
        {
            // A null set is treated as empty, so no dependent is excluded.
            if (alreadyProcessedRanges == null)
            {
                alreadyProcessedRanges = new List<EaRange>(0);
            }

            var isAnyReferencedGridUpdated = false;

            // Get dependendents from table designs where at least one of their dependencies matches
            var matchingDependents = GetMatchingDependentsFromTableDesign(xlRange).Where(
                d => !alreadyProcessedRanges.Any(p => p.IsEqual(d) || p.Contains(d))).ToLookup(k => k.PioneerSheetId);
            // A lookup's Count is its number of sheet groups. Example: with A1:D10 already
            // processed, a dependent B2:C3 is filtered out because it is contained in it.
            if (matchingDependents.Count == 0)
            {
                // Do nothing if there is no dependecies or all were contained on already processed ranges
                return false;
            }

            // The list is reused across sheet groups and cleared at the start of each one.
            var looupItemsKeys = new List<EaItemGrid>();

            foreach (var dependencyGroup in matchingDependents)
            {
                looupItemsKeys.Clear();
                var multirange = new EaMultiRange(); // Used to merge individual ranges into one
                foreach (var depRange in dependencyGroup)
                {
                    multirange.AddRange(depRange);
                }

                var grids = _eaItemManager.GetEaWorksheetById(dependencyGroup.Key);
                foreach (CrModelItem gridBase in grids.ItemList)
                {
                    // Only grids that have a range and overlap the merged dependents of this sheet
                    // get the change.
                    if (gridBase is EaItemGrid grid && grid.EaRange != null && multirange.Overlaps(grid.EaRange))
                    {
                        looupItemsKeys.Add(grid);
                    }
                }

                if (looupItemsKeys?.Count == 0)
                {
                    continue;
                }

                // One Excel range for the whole merged group is built once and shared by every
                // grid in the group.
                var globalUpdateRange = multirange.GetXlRange();

                foreach (var itemKey in looupItemsKeys)
                {
                    // Every matching grid is called even after one has returned true, since the
                    // loop does not stop early.
                    if (itemKey.HandleSheetChange(globalUpdateRange, multirange, isDependentsRange: true,
                        cLockUnlockInfo: lockUnlockInfo))
                    {
                        isAnyReferencedGridUpdated = true;
                    }
                }
            }

            return isAnyReferencedGridUpdated;
        }

        /// <summary>
        /// Any exception is logged and swallowed; keys added before it are still returned.
        /// </summary>
        private IEnumerable<EaRange> GetMatchingDependentsFromTableDesign(IRange xlRange)
        {
            var matchingDepTables = new List<EaRange>();

            try
            {
                var tableFormulasPerModel = GetTableDesignFormulas();

                // true = also extract indirect dependencies via defined names
                var updatedRangesDict = _extractor.ExtractRanges(tableFormulasPerModel, true);

                //  Avoid verifying same range multiple times for different dependents
                var rangeEvaluationCache = new Dictionary<IRange, bool>(new RangeForFormulaReferencesEqualityComparer());

                foreach (var tableDependencies in updatedRangesDict)
                {
                    foreach (var gridDependency in tableDependencies.Value)
                    {
                        IWorksheet sheet = null;
                        // A dependency without a sheet name is resolved on the worksheet of the
                        // extractor key it belongs to.
                        if (!string.IsNullOrWhiteSpace(gridDependency.Sheet))
                        {
                            sheet = _workbook.Sheets(gridDependency.Sheet);
                        }
                        else
                        {
                            sheet = tableDependencies.Key.Worksheet.Worksheet;
                        }

                        // A dependency whose sheet cannot be resolved is logged and skipped
                        // without ending the scan for this key.
                        if (sheet == null)
                        {
                            CoLogger.Write($"Couldn't determine sheet of formula {gridDependency.RangeStart} / " +
                                           $"{gridDependency.RangeEnd} of range {xlRange.Address}");
                            continue;
                        }

                        IRange depRange;
                        // Without an end address the dependency is a single cell, built as
                        // RangeStart to RangeStart.
                        if (string.IsNullOrWhiteSpace(gridDependency.RangeEnd))
                        {
                            depRange = sheet.GetRange(gridDependency.RangeStart, gridDependency.RangeStart);
                        }
                        else
                        {
                            depRange = sheet.GetRange(gridDependency.RangeStart, gridDependency.RangeEnd);
                        }

                        // Evaluate if it was already processed previously
                        if (rangeEvaluationCache.TryGetValue(depRange, out var match))
                        {
                            // A cached overlap adds the key and stops its scan, since one
                            // overlapping dependency is enough; a cached miss moves to the next
                            // dependency.
                            if (match)
                            {
                                matchingDepTables.Add(tableDependencies.Key);
                                break;
                            }

                            continue;
                        }

                        // Not processed, need to verify
                        match = xlRange.Overlaps(depRange);
                        // The result is cached under the range comparer, so later keys that refer
                        // to the same range skip the overlap test.
                        rangeEvaluationCache.Add(depRange, match);

                        if (match)
                        {
                            matchingDepTables.Add(tableDependencies.Key);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write("Exception during getting matching dependents", e);
            }

            return matchingDepTables;
        }

        /// <summary>
        /// Keyed by each grid's worksheet model; grids with a null or empty formula collection add
        /// no entry.
        /// </summary>
        private IDictionary<ICrModel, IEnumerable<GridFormula>> GetTableDesignFormulas()
        {
            var tableFormulasPerModel = new Dictionary<ICrModel, IEnumerable<GridFormula>>();

            foreach (var itemObj in _eaItemManager.Items.Values)
            {
                if (!(itemObj is IEaItemGrid item))
                {
                    continue;
                }

                var tableFormulas = item.GetTableDesignFormulas();
                if (tableFormulas == null || tableFormulas.Count <= 0)
                {
                    continue;
                }

                // Grids on the same worksheet share one entry; Union keeps distinct formulas under
                // their default equality and is only evaluated when the extractor enumerates it.
                var parent = item.EaRange.Worksheet;
                if (tableFormulasPerModel.ContainsKey(parent))
                {
                    // Repeition check already performed on "GetTableDesignFormulas" (IEaItemGrid)
                    tableFormulasPerModel[parent] = tableFormulasPerModel[parent].Union(tableFormulas);
                }
                else
                {
                    tableFormulasPerModel.Add(item.EaRange.Worksheet, tableFormulas);
                }
            }

            return tableFormulasPerModel;
        }
    }
}
