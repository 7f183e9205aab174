/*
 * Model object for a cell that lies in an incompatible worksheet, giving it a reference key and
 * display text built from the cell's workbook address. The app and the cached key are not
 * serialized, so after deserialization ModelWbApplication is null and RefKey is rebuilt from the
 * range.
 */
using System;

using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.models
{
    [Serializable]
    public class EaIncompatibleWorksheetModel : CrModelBase, ICoNameTextSupport
    {
        [NonSerialized]
        private EaModelWbApplication mApp;
        private EaRange mRange;
        [NonSerialized]
        private string mRefKey;
        public EaRange EaRange { get { return mRange; } }

        public EaModelWbApplication ModelWbApplication { get { return mApp; } }

        public string RefKey
        {
            // Once a range exists, the key becomes "EmptyCell:" followed by the range's workbook
            // address and is cached on first use. Without a range, it returns plain "EmptyCell"
            // and caches nothing.
            get
            {
                string refKey = "EmptyCell";
                if (!String.IsNullOrEmpty(mRefKey))
                {
                    refKey = mRefKey;
                }
                else if (mRange != null)
                {
                    mRefKey = String.Format("{0}:{1}", refKey, mRange.GetAddressInWorkbook());
                    refKey = mRefKey;
                }
                return refKey;
            }
        }


        public string GetName()
        {
            return GetText();
        }


        public string GetText()
        {
            // A fixed fallback text is used when there is no range.
            string refText = "Cell in incompatible sheet";
            if (mRange != null)
            {
                refText = mRange.GetAddressInWorkbook();
            }
            return refText;
        }


        public EaIncompatibleWorksheetModel(EaRange iRange, EaModelWbApplication iApp)
            : base(iApp)
        {
            mRange = iRange;
            mApp = iApp;
        }
    }
}
