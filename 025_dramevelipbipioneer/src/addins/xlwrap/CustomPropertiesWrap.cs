using System;
using System.Collections;
using Microsoft.Office.Interop.Excel;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.addins.officewrap;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.addins.xlwrap {
	/// <summary>
	/// Wrapper class for Excel CustomProperties.
	/// </summary>
	public class CustomPropertiesWrap : ICustomProperties, IEnumerable {

		#region member

		/// <summary>
		/// Pointer to Excel CustomProperties.
		/// </summary>
		private CustomProperties mCustomProperties;
		#endregion

		#region constructor

		/// <summary>
		/// Create the pioneer wrapper class for Excel CustomProperties.
		/// </summary>
		/// <param name="iCustomProperties"></param>
		public CustomPropertiesWrap(CustomProperties iCustomProperties) {
			mCustomProperties = iCustomProperties;
		}
		#endregion

		#region methods

		/// <summary>
		/// Gets the Enumerator.
		/// </summary>
		public IEnumerator GetEnumerator() {
			// The enumerator is created inside the accessor, and each Current is wrapped again
			// through the accessor in EnumeratorWrap.
			return GetOfficeAccessor().AccessXlReturn<IEnumerator>(
				delegate() { return new CustomPropertiesWrap.EnumeratorWrap(mCustomProperties.GetEnumerator()); });
		}

		/// <summary>
		/// Gets the Enumerator Wrapper.
		/// </summary>
		public class EnumeratorWrap : dramevel.ip.bi.pioneer.addins.officewrap.EnumeratorWrap {
			#region Constructor 

			/// <summary>
			/// Default Constructor.
			/// </summary>
			/// <param name="iXlEnumerator"></param>
			public EnumeratorWrap(IEnumerator iXlEnumerator) : base(iXlEnumerator) {
			}

			#endregion

			/// <summary>
			/// A new CustomPropertyWrap is created on every read of Current, so identity
			/// comparisons between reads fail; use Equals.
			/// </summary>
			public override object Current {
				get {
					return GetOfficeAccessor().AccessXlReturn<ICustomProperty>(
						delegate() { return new CustomPropertyWrap((CustomProperty)mXlEnumerator.Current); });
				}
			}
		}

		#endregion

		#region public

		/// <summary>
		/// Pioneer wrapper for Equals
		/// </summary>
		public override bool Equals(Object iFriend) {
			// Two wraps are equal only if they wrap equal COM references; a different wrapper type
			// is never equal.
			return GetOfficeAccessor().AccessXlReturn<bool>(
				delegate() {
					if (iFriend is CustomPropertiesWrap) {
						CustomPropertiesWrap pwFriend = (CustomPropertiesWrap)iFriend;
						return mCustomProperties.Equals(pwFriend.mCustomProperties);
					} else { return false; }
			});
		}

		/// <summary>
		/// Hashes the wrapped COM object, to stay consistent with Equals.
		/// </summary>
		public override int GetHashCode() {
			return GetOfficeAccessor().AccessXlReturn<int>(
				delegate() { return mCustomProperties.GetHashCode(); });
		}
		#endregion

		#region properties
		
		/// <summary>
		/// Gets the number of items in the custom properties collection.
		/// </summary>
		public int Count {
			get { 
				return GetOfficeAccessor().AccessXlReturn<int>(delegate() { return mCustomProperties.Count; });
			}
		}

		#endregion
		
		#region methods

		/// <summary>
		/// Gets the custom property with the specified name.
		/// </summary>
		public ICustomProperty GetItem(string iName) {
			return GetOfficeAccessor().AccessXlReturn<ICustomProperty>(
				delegate() {
					CustomProperty lFoundProperty = null;
					// Name comparison is exact and case-sensitive. The first match wins, and null
					// is returned when nothing matches.
					foreach(CustomProperty lProperty in mCustomProperties) {
						if (lProperty.Name.Equals(iName)) {
							lFoundProperty = lProperty;
							break;
						}
					}
					if (lFoundProperty == null) {
						return null;
					}
					return new CustomPropertyWrap(lFoundProperty);
				});
		}

		/// <summary>
		/// Gets the custom property for the specified index.
		/// </summary>
		public ICustomProperty GetItem(int iIndex) {
			// The index is passed to Excel unchanged, so the valid range and base follow the
			// interop collection, and an invalid index throws from Excel.
			return GetOfficeAccessor().AccessXlReturn<ICustomProperty>(
				delegate() { return new CustomPropertyWrap(mCustomProperties[iIndex]); });
		}

		/// <summary>
		/// Adds a custom property with the specified name and value.
		/// </summary>
		public ICustomProperty Add(string name, object value) {
			return GetOfficeAccessor().AccessXlReturn<ICustomProperty>(
				delegate() { return new CustomPropertyWrap(mCustomProperties.Add(name, value)); });
		}

		/// <summary>
		/// Gets office accessor singelton reference
		/// </summary>
		private CrOfficeAccessor GetOfficeAccessor() {
			return CrSession.Instance.OfficeAccessor;
		}

		#endregion
	}
}
