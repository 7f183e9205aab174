using global::System;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object
{

	/// <summary>
	/// The interface for table design objects.
	/// 
	/// @version 7.0
	/// </summary>
	[SignatureAttribute("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/ITdAddress;>Ljava/lang/Object;")]
	public interface ITdObject
	{

		/// <summary>
		/// A marker object compared by reference identity, not a tag name string. Replacing it with
		/// a new instance would break any code that matches against it.
		/// </summary>
		public static readonly object XML_TAG = new object();

		/// <returns> the type of the table design object </returns>
		TdObjectType getObjectType();

		/// <summary>
		/// Serializes the IObject to the DomWriter instance
		/// </summary>
		void serialize(IDomWriter idw);

	}

}
