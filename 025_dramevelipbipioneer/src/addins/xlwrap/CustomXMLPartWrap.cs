using System;
using Microsoft.Office.Core;
using excel = dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.addins.xlwrap {
	/// <summary>
	/// Wrapper class for Excel CustomXMLPart.
	/// </summary>
	public class CustomXMLPartWrap : excel.xl.ICustomXMLPart {

		#region member

		/// <summary>
		/// Pointer to Excel CustomXMLPart.
		/// </summary>
		private CustomXMLPart mCustomXMLPart;
		#endregion

		#region constructor

		/// <summary>
		/// Create the pioneer wrapper class for Excel CustomXMLPart.
		/// </summary>
		/// <param name="iCustomXMLPart"></param>
		public CustomXMLPartWrap(CustomXMLPart iCustomXMLPart) {
			mCustomXMLPart = iCustomXMLPart;
		}
		#endregion
		#region public
		/// <summary>
		/// Pioneer wrapper for Equals
		/// </summary>
		public override bool Equals(Object iFriend) {
			// Equal only when both wrap equal CustomXMLPart references; a different wrapper type
			// is never equal.
			if( iFriend is CustomXMLPartWrap ){
				CustomXMLPartWrap pwFriend = (CustomXMLPartWrap)iFriend;
				return mCustomXMLPart.Equals(pwFriend.mCustomXMLPart);
			} else { return false; }
		}

		/// <summary>
		/// Hashes the wrapped COM object to stay consistent with Equals.
		/// </summary>
		public override int GetHashCode() {
			return mCustomXMLPart.GetHashCode();
		}

		/// <summary>
		/// The wrapper still holds the deleted part afterwards, so later XML or NamespaceURI reads
		/// go to a removed object.
		/// </summary>
		public void Delete() {
			mCustomXMLPart.Delete();
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets the whole XML string represented in this CustomXMLPart object.
		/// </summary>
		public string XML {
			// Every read fetches the full XML from Office again; nothing is cached.
			get {
				return mCustomXMLPart.XML;
			}
		}

		public string NamespaceURI {
			get {
				return mCustomXMLPart.NamespaceURI;
			}
		}
		#endregion
	}
}
