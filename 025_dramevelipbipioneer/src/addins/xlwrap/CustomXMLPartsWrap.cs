using System;
using System.Collections;
using Microsoft.Office.Core;
using excel = dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.addins.xlwrap {
	/// <summary>
	/// Wrapper class for Excel CustomXMLParts.
	/// </summary>
	public class CustomXMLPartsWrap : excel.xl.ICustomXMLParts, IEnumerable {

		#region member

		/// <summary>
		/// Pointer to Excel CustomXMLParts.
		/// </summary>
		private CustomXMLParts mCustomXMLParts;
		#endregion

		#region constructor

		/// <summary>
		/// Create the pioneer wrapper class for Excel CustomXMLParts.
		/// </summary>
		/// <param name="iCustomXMLParts"></param>
		public CustomXMLPartsWrap(CustomXMLParts iCustomXMLParts) {
			mCustomXMLParts = iCustomXMLParts;
		}
		#endregion

		#region methods

		/// <summary>
		/// Gets the Enumerator.
		/// </summary>
		public IEnumerator GetEnumerator() {
			// An iterator: a wrapper is made lazily for each part as enumeration proceeds, not up
			// front.
			foreach (CustomXMLPart customXmlPart in mCustomXMLParts) {
				yield return new CustomXMLPartWrap(customXmlPart);
			}
		}

		#endregion

		#region public
		/// <summary>
		/// Pioneer wrapper for Equals
		/// </summary>
		public override bool Equals(Object iFriend) {
			// Unlike the Excel wrappers, these members call Office directly and do not go through
			// the accessor.
			if( iFriend is CustomXMLPartsWrap ){
				CustomXMLPartsWrap pwFriend = (CustomXMLPartsWrap)iFriend;
				return mCustomXMLParts.Equals(pwFriend.mCustomXMLParts);
			} else { return false; }
		}

		public override int GetHashCode() {
			return mCustomXMLParts.GetHashCode();
		}

		#endregion
		
		#region methods

		/// <summary>
		/// Gets the CustomXMLParts with the specified namespace value.
		/// </summary>
		public excel.xl.ICustomXMLParts SelectByNamespace(string iNamespace) {
			// Returns a new wrapper around the filtered collection. An unmatched namespace gives
			// an empty collection, not null.
			return new CustomXMLPartsWrap(mCustomXMLParts.SelectByNamespace(iNamespace));
		}

		#endregion

		#region properties
		
		/// <summary>
		/// Number of items in collection.
		/// </summary>
		public int Count {
			get {
				return mCustomXMLParts.Count;
			}
		}

		/// <summary>
		/// Explicit interface implementation, so this indexer is reachable only through
		/// ICustomXMLParts.
		/// </summary>
		excel.xl.ICustomXMLPart excel.xl.ICustomXMLParts.GetItem(int iIndex) {
			return new CustomXMLPartWrap(mCustomXMLParts[iIndex]);
		}

		public void Add(string xml) {
			// The XML string is passed to Office unchanged, so malformed XML fails inside Office.
			mCustomXMLParts.Add(xml);
		}

		#endregion
	}
}
