/*
 * Keeps, for one worksheet, the distinct formula strings found in the sheet together with the UDF
 * lists attached to them, plus a separate set of array-formula strings. CacheFormulaString takes
 * the UDF list the formula manager holds for a cell in mUdfsByCell, removes that entry, and stores
 * the list under the formula string. Each cell's entry is therefore used only once. Because the
 * string is the key, identical formulas in many cells share one entry, and the last list cached
 * wins. HasDirtyFormulas then reads these entries to report pending recalculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.utils
{
    public class EaFormulaStringCache
    {
        private readonly EaWorksheet _worksheet;
        private readonly EaFormulaManager _formulaManager;

        /// <summary>
        /// Returns a fresh copy of the keys, so callers may change the cache while going through
        /// the array.
        /// </summary>
        public string[] FormulaArrayStrings
        {
            get
            {
                string[] lStringArray = new String[_formulaArrayCache.Count];
                _formulaArrayCache.Keys.CopyTo(lStringArray, 0);
                return lStringArray;
            }
        }


        public string[] FormulaStrings
        {
            get
            {
                string[] lStringArray = new String[_formulasInSheet.Count];
                _formulasInSheet.Keys.CopyTo(lStringArray, 0);
                return lStringArray;
            }
        }

        public int FormulaCount
        {
            get
            {
                return _formulasInSheet.Count;
            }
        }

        #region formula arrays
        /// <summary>
        /// A null value means no UDFs were found for the last cell cached under that string, and
        /// HasDirtyFormulas treats it as dirty.
        /// </summary>
        private readonly Dictionary<string, List<EaUdfBase>> _formulasInSheet = new Dictionary<string, List<EaUdfBase>>();
        /// <summary>
        /// Used as a set: the value always equals the key.
        /// </summary>
        private readonly Dictionary<string, string> _formulaArrayCache = new Dictionary<string, string>();
        #endregion

        internal EaFormulaStringCache(EaWorksheet worksheet, EaFormulaManager formulaManager)
        {
            _worksheet = worksheet;
            _formulaManager = formulaManager;
        }

        /// <summary>
        /// Null or empty strings are ignored. An existing key is overwritten, so a later cell with
        /// no UDFs replaces an earlier list with null.
        /// </summary>
        private void CacheInSheet(string formulaString, List<EaUdfBase> udfList)
        {
            if (string.IsNullOrEmpty(formulaString))
            {
                return;
            }

            if (!_formulasInSheet.ContainsKey(formulaString))
            {
                _formulasInSheet.Add(formulaString, null);
            }
            _formulasInSheet[formulaString] = udfList;
        }

        public bool HasDirtyFormulas()
        {
            foreach (List<EaUdfBase> lFormulaList in _formulasInSheet.Values)
            {
                // A formula with no known UDF list counts as needing recalculation.
                if (lFormulaList == null) { return true; }

                foreach (EaUdfBase lUdfBase in lFormulaList)
                {
                    if (lUdfBase.IsFlaggedForRecalculation) { return true; }
                }
            }

            return false;
        }


        public void CacheFormulaString(int col, int row, string formulaString)
        {
            List<EaUdfBase> lUdfList = null;
            // The Any check skips building the key when the manager holds no per-cell UDFs at all.
            if (_formulaManager.mUdfsByCell.Any())
            {
                string key = EaUdfItem.CreateUDFKey(_worksheet, col, row);

                // When the cell has no entry, lUdfList stays null and the formula is cached as
                // dirty.
                if (_formulaManager.mUdfsByCell.TryGetValue(key, out lUdfList))
                {
                    // only remove if the cell was found successfully
                    _formulaManager.mUdfsByCell.Remove(key);
                }
            }

            CacheInSheet(formulaString, lUdfList);
        }

        public void RemoveFormulaArrayString(string formulaString)
        {
            _formulaArrayCache.Remove(formulaString);
        }

        public List<EaUdfBase> GetUdfsForFormulaString(string formulaString)
        {
            // Returns null both for an unknown string and for a string cached without UDFs; use
            // IsFormulaStringCached to tell these apart.
            _formulasInSheet.TryGetValue(formulaString, out var udfList);
            return udfList;
        }

        public bool IsFormulaStringCached(string formulaString)
        {
            return _formulasInSheet.ContainsKey(formulaString);
        }

        public void CacheFormulaArray(string formulaString)
        {
            if (String.IsNullOrEmpty(formulaString))
            {
                return;
            }

            // A duplicate string is ignored instead of throwing.
            if (!_formulaArrayCache.ContainsKey(formulaString))
            {
                _formulaArrayCache.Add(formulaString, formulaString);
            }
        }
    }
}
