using System;
using Microsoft.Office.Interop.Excel;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.addins.xlwrap {
	/// <summary>
	/// Wrapper class for Excel CustomProperty.
	/// </summary>
	public class CustomPropertyWrap : ICustomProperty {

		#region member

		/// <summary>
		/// Pointer to Excel CustomProperty.
		/// </summary>
		private CustomProperty mCustomProperty;
		#endregion

		#region constructor

		/// <summary>
		/// Create the pioneer wrapper class for Excel CustomProperty.
		/// </summary>
		/// <param name="iCustomProperty"></param>
		public CustomPropertyWrap(CustomProperty iCustomProperty) {
			mCustomProperty = iCustomProperty;
		}
		#endregion

		#region methods

		/// <summary>
		/// Pioneer wrapper for Equals
		/// </summary>
		public override bool Equals(Object iFriend) {
			// Equality and hashing go to the wrapped COM reference, so two wrappers over the same
			// property compare equal.
			return GetOfficeAccessor().AccessXlReturn<bool>(
				delegate() {
					if( iFriend is CustomPropertyWrap ){
						CustomPropertyWrap pwFriend = (CustomPropertyWrap)iFriend;
						return mCustomProperty.Equals(pwFriend.mCustomProperty);
					} else { return false; }
			});
		}

		public override int GetHashCode() {
			return GetOfficeAccessor().AccessXlReturn<int>(
				delegate() { return mCustomProperty.GetHashCode(); });
		}

		/// <summary>
		/// Gets office accessor singelton reference
		/// </summary>
		private CrOfficeAccessor GetOfficeAccessor() {
			return CrSession.Instance.OfficeAccessor;
		}
		#endregion

		#region public methods
		/// <summary>
		/// Deletion goes through the accessor like the other members; the wrapper must not be used
		/// afterwards.
		/// </summary>
		public void Delete() {
			GetOfficeAccessor().AccessXlVoid(
				delegate() { mCustomProperty.Delete(); });
		}
		#endregion

		#region properties

		/// <summary>
		/// Gets the name of the current item in the objects collection.
		/// </summary>
		public string Name {
			get { 
				return GetOfficeAccessor().AccessXlReturn<string>(delegate() { return mCustomProperty.Name; });
			}
		}

		/// <summary>
		/// Gets/Sets the value of the current item.
		/// </summary>
		public object Value {
			get {
				return GetOfficeAccessor().AccessXlReturn<object>(delegate() { return mCustomProperty.Value; });
			}
			set {
				// The value is handed to Excel as given, so any type Excel rejects fails here.
				GetOfficeAccessor().AccessXlVoid(delegate() { mCustomProperty.Value = value; });
			}
		}
		#endregion
	}
}
