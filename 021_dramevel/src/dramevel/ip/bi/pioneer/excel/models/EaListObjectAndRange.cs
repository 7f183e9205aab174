/*
 * Mutable container that bundles an Excel list object with its auto-filter items and range. It has
 * no logic or defaults, so every member starts as null until set.
 */
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.models
{
    public class EaListObjectAndRange
    {
        private IListObject mListObject;
        private EaAutoFilterItems mAutoFilterItems;
        private EaRange mEaRange;

        public EaAutoFilterItems AutoFilterItems 
        { get { return mAutoFilterItems; } set { mAutoFilterItems = value; } }

        public IListObject ListObject
        { get { return mListObject; } set { mListObject = value; } }

        public EaRange EaRange
        { get { return mEaRange; } set { mEaRange = value; } }
    }
}
