using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.logging;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.excel.api;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    #region EaAutoFilterItems

    /// <summary>
    /// Class containing all auto filter items of one cell
    /// </summary>
    public class EaAutoFilterItems
    {
        #region members
        /// <summary>
        /// List containing all auto filter items of one cell
        /// First item is based on Operator, Criteria1
        /// Second item is based on Criteria2
        /// </summary>
        public List<EaAutoFilterItem> FilterItemList
        {
            get { return mFilterItemList; }
            // The setter accepts null, and IsFiltered would then throw while enumerating.
            set { mFilterItemList = value; }
        }

        private List<EaAutoFilterItem> mFilterItemList = new List<EaAutoFilterItem>();

        #endregion

        #region methods

        /// <summary>
        /// Checks, whether any entry of <see cref="FilterItemList"/> is not null
        /// </summary>
        /// <returns>true, if any value is defined, false, if no value is defined</returns>
        public bool IsFiltered()
        {
            // An empty list or a list of only nulls counts as not filtered.
            bool returnValue = false;

            foreach (EaAutoFilterItem filterItem in FilterItemList)
            {
                if (filterItem != null)
                {
                    returnValue = true;
                    break;
                }
            }

            return returnValue;
        }

        #endregion 
    }
    #endregion 

    #region EaAutoFilterItem

    /// <summary>
    /// Class containing one autofilter item
    /// </summary>
    public class EaAutoFilterItem
    {
        #region members

        /// <summary>First criteria filter value</summary>
        private object mCriteria1;
        /// <summary>First criteria filter operator</summary>
        private EaXlAutoFilterOperator? mOperator;
        /// <summary>Second criteria filter value</summary>
        private object mCriteria2;


    #endregion

    #region properties
    /// <summary>
    /// First criteria filter value
    /// </summary>
    public object Criteria1
        {
            get { return mCriteria1; }
            set { mCriteria1 = value; }
        }

        /// <summary>
        /// First criteria filter operator
        /// </summary>
        public EaXlAutoFilterOperator? Operator
        {
            get { return mOperator; }
            set { mOperator = value; }
        }

        /// <summary>
        /// Second criteria filter value
        /// </summary>
        public object Criteria2
        {
            get { return mCriteria2; }
            set { mCriteria2 = value; }
        }

        #endregion
    }
    #endregion 
}
