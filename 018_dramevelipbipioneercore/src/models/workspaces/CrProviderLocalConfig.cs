/*
 * Holds the settings for creating or updating a local provider from CSV data: the raw CSV text,
 * one CrColumnInfoConfig per column, and optionally the existing provider being updated. Setting
 * Provider copies its user name and description and rebinds the column configs to the provider's
 * server columns, matching a CSV column's name to a server column's description. Validation
 * combines the base name checks, a non-empty column list and each column's own rule, which differs
 * between creating and reloading.
 */
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.main;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// Used to transfer the settings of local providers

    public class CrProviderLocalConfig : CrProviderConfig
    {
        #region Fields
        string mCsvData;

        ICrProviderLocal mProvider;

        int mCsvColumnCount;

        List<CrColumnInfoConfig> mColumnInfos = new List<CrColumnInfoConfig>();

        #endregion Fields
        public CrProviderLocalConfig()
        {


        }

        public string CsvData
        {
            get { return mCsvData; }
            set { mCsvData = value; }
        }

        public List<CrColumnInfoConfig> ColumnInfos
        {
            get { return mColumnInfos; }
            set
            {
                mColumnInfos = value;

                if (mColumnInfos != null)
                {
                    // The count is taken only when a list is assigned; columns added to the list
                    // later, as LoadColumns does, do not change it.
                    mCsvColumnCount = mColumnInfos.Count;
                }
            }
        }

        public int CsvColumnCount
        {
            get
            {
                return mCsvColumnCount;
            }
        }

        /// <summary>
        /// Set if updating existing provider
        /// </summary>
        public ICrProviderLocal Provider
        {
            get
            {
                return mProvider;
            }
            set
            {
                mProvider = value;
                if (mProvider != null)
                {
                    // Cuts off as many leading characters as the full prefix has; a stored name
                    // shorter than the prefix makes Remove throw.
                    int prefixLength = GetFullPrefix().Length;

                    Name.StringValue = mProvider.Name.Remove(0, prefixLength);
                    Description.StringValue = mProvider.Description;

                    LoadColumns();
                }
            }
        }

        public override string GetTechnicalName()
        {
            string generatedName;

            if (Provider != null)
            {
                // An existing provider's stored name already carries the prefix, so it is returned
                // whole.
                generatedName = Provider.Name;
            }
            else
            {
                generatedName = base.GetTechnicalName();
            }

            return generatedName;
        }

        public void GenerateNameProposalFromColumns()
        {
            // 7 chars of column 1 + current second (avoid double names)
            string columnName = ColumnInfos[0].ColumnName.StringValue;

            // Needs at least one column config; the first column's name also becomes the
            // description.
            Description.StringValue = columnName;

            int initialLength = Math.Min(columnName.Length, 7);
            // First 7 characters plus the current second: 'Revenue EUR' at second 42 gives
            // 'Revenue42'; 'Net Sales' gives 'Net Sal' plus a number, whose space makes
            // GenerateNameProposal fall back to 'LP' and a millisecond value.
            string initialName = columnName.Substring(0, initialLength) + DateTime.Now.Second;
            GenerateNameProposal(initialName);
        }

        public bool IsValidForReload(bool iForReload)
        {
            if (!base.IsValid())
                return false;

            if (!IsSelfValid())
                return false;

            foreach (CrColumnInfoConfig cColumnInfo in ColumnInfos)
            {
                // Stops at the first failing column; for a reload each column must be bound to a
                // server column, otherwise it needs a non-empty name.
                if (!cColumnInfo.IsValid(iForReload))
                    return false;
            }
            return true;
        }

        public override bool IsValid()
        {
            return IsValidForReload(false);
        }

        public override bool TrySetProvider(ICrProviderBase iProviderBase)
        {
            bool success = false;
            ICrProviderLocal cLpRep = iProviderBase as ICrProviderLocal;
            if (cLpRep != null)
            {
                // Goes through the Provider setter, so name, description and columns are reloaded
                // as a side effect.
                this.Provider = cLpRep;
                success = true;
            }
            return success;
        }

        public bool IsSelfValid()
        {

            if (ColumnInfos.Count == 0)
                return false;

            return true;
        }

        private void LoadColumns()
        {
            if (mProvider != null)
            {
                // First pass unbinds every config and removes those built from server columns
                // earlier; i is stepped back after a removal because the next item has moved into
                // the current index.
                for (int i = 0; i < ColumnInfos.Count; i++)
                {
                    CrColumnInfoConfig cColumnInfoTemp = ColumnInfos[i];
                    cColumnInfoTemp.ColumnInfo = null;
                    if (cColumnInfoTemp.IsCreatedFromCsv == false)
                    {
                        ColumnInfos.Remove(cColumnInfoTemp);
                        i--;
                    }
                }


                // Second pass binds each server column to the CSV config whose name equals the
                // column's description, or appends a new server-built config: with CSV columns
                // 'Qty' and 'Price' and server descriptions 'Qty' and 'Unit', 'Qty' is bound,
                // 'Price' stays unbound and 'Unit' is added.
                for (int i = 0; i < mProvider.ColumnInfos.Count; i++)
                {
                    ICrColumnInfo cColumnInfo = mProvider.ColumnInfos[i];
                    CrColumnInfoConfig cColumnInfoConfig = GetMatch(cColumnInfo);

                    if (cColumnInfoConfig != null)
                    {
                        cColumnInfoConfig.ColumnInfo = cColumnInfo;
                    }
                    else
                    {
                        cColumnInfoConfig = new CrColumnInfoConfig(cColumnInfo);
                        ColumnInfos.Add(cColumnInfoConfig);
                    }
                }
            }
        }

        private CrColumnInfoConfig GetMatch(ICrColumnInfo iColumnInfo)
        {
            if (iColumnInfo == null)
                return null;

            foreach (CrColumnInfoConfig cTemp in mColumnInfos)
            {
                // Exact, case-sensitive comparison; when names repeat, the first match wins.
                if (cTemp.ColumnName.StringValue == iColumnInfo.Description)
                {
                    return cTemp;
                }
            }
            return null;
        }
    }
}
