using System;
using dramevel.ip.bi.pioneer.addins.officewrap;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.xl;
using Microsoft.Office.Interop.Excel;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.addins.xlwrap {
	/// <summary>
	/// Wrapper class for Excel AutoFilter.
	/// </summary>
	public class AutoFilterWrap : IAutoFilter {
		#region member

		/// <summary>
		/// Pointer to Excel AutoFilter.
		/// </summary>
		private AutoFilter mXlAutoFilter;
		#endregion
		#region constructor

		/// <summary>
		/// Create the pioneer wrapper class for Excel AutoFilter.
		/// </summary>
		/// <param name="iXlAutoFilter"></param>
		public AutoFilterWrap(AutoFilter iXlAutoFilter) {
			mXlAutoFilter = iXlAutoFilter;
		}
		#endregion
		#region properties

		/// <summary>
		/// Get the autofilter range.
		/// </summary>
		public IRange Range {
			get {  
				return GetOfficeAccessor().AccessXlReturn<IRange>(delegate() { 
					// A wrapper made with a null filter returns a null range instead of throwing.
					if (mXlAutoFilter != null) {
						return new RangeWrap(mXlAutoFilter.Range);
					} else { return null; }
				});
			}
		}		

		#endregion

		#region methods
		/// <summary>
		/// Get auto filter itmes
		/// </summary>
		public EaAutoFilterItems GetEaAutoFilterItems() {
			return GetOfficeAccessor().AccessXlReturn<EaAutoFilterItems>(detectFilterItems);
		}
		
		/// <summary>
		/// Remove all autofilters.
		/// </summary>
		public void ShowAllData() {
			GetOfficeAccessor().AccessXlVoid(delegate() { mXlAutoFilter.ShowAllData(); });				
		}
		#endregion

		#region private

		/// <summary>
		/// Get office accessor singelton reference
		/// </summary>
		private CrOfficeAccessor GetOfficeAccessor() {
			return CrSession.Instance.OfficeAccessor;
		}

		/// <summary>
		/// Gets the include items of a auto filter, if there is a exception occur the list is empty
		/// </summary>
		/// <returns>list of include items of a auto filter, if there is a exception occur the list is empty </returns>
		private EaAutoFilterItems detectFilterItems() {
			EaAutoFilterItems FilterItems = new EaAutoFilterItems();
			try {
                // If there are no filters, or any step throws, the result is an empty list; the
                // error is logged, not rethrown.
                if (mXlAutoFilter.Filters != null && mXlAutoFilter.Filters.Count > 0) {
					foreach (Microsoft.Office.Interop.Excel.Filter xlFilter in mXlAutoFilter.Filters) {
						if (xlFilter.On) {
							EaAutoFilterItem Item = new EaAutoFilterItem();
							Item.Criteria1 = xlFilter.Criteria1;
							// An operator of 0 or less means none was given, so only Criteria1 is
							// copied.
							if ((int)xlFilter.Operator > 0) {
								Item.Operator = xlFilter.Operator;
								// Criteria2 is read only for And and Or; for the other operators
								// it does not apply.
								if (xlFilter.Operator == XlAutoFilterOperator.xlAnd || xlFilter.Operator == XlAutoFilterOperator.xlOr) {
									Item.Criteria2 = xlFilter.Criteria2;
								}
							}
							FilterItems.FilterItemList.Add(Item);
						} else {
							// An inactive column adds a null entry, so list indexes keep matching
							// column positions in the filter range.
							FilterItems.FilterItemList.Add(null);
						}
					}
				}
			} catch (Exception e) {
				CoLogger.Write(e, CoLogger.Severity.Error, null);
			}
			return FilterItems;
		}
		#endregion
	}
}
