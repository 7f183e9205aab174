using java.lang;
using dramevel.ip.bi;
using dramevel.ip.bi.bicsmodules.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;


namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point
{
	/// <summary>
	/// An immutable address consisting of two line addresses,
	/// one for the row and one for the column. As the address is independent
	/// from the global table, the line addresses can be of any type (flat,
	/// hierarchy or formula addresses).
	/// 
	/// Caution:
	/// <list>
	/// <item> A point address does not know its exact global position within the
	/// table.
	/// </item>
	/// <item> Point address does not know anything about the explicit or implicit character.
	/// It only characterizes the lines involved with this point.
	/// </item>
	/// </list>
	/// Immutable.
	/// </summary>
	public class TdPointAddress : AbstractTdPointAddress
	{
		#region InnerClasses
		// end of inner classes
		#endregion
		
		#region Fields
		#endregion
		
		#region Methods
		public TdPointAddress(ITdLineAddress element_1, ITdLineAddress element_2) : base(determineAddressPriority(element_1, element_2, true), determineAddressPriority(element_1, element_2, false))
		{
			#region Marshal original constructor
			{
			}
			#endregion Marshal original constructor
		}
		
		// end of constructors
		
		/// <summary>
		/// Determines which of the two line addresses takes the first and which the second
		/// position: the address with the higher chance to be the primary address comes first.
		/// </summary>
		/// <param name="first">
		/// 			first or second address </param>
		/// <returns> the line address for the requested position </returns>
		public static ITdLineAddress determineAddressPriority(ITdLineAddress element_1, ITdLineAddress element_2, bool first)
		{
			// Maps the flag to 1 for the first position and 0 for the second.
			int one = !(first)? 0 : 1;
			// Both addresses are needed to compare priorities, so a single null throws instead of
			// returning the other address.
			if (element_1 == null || element_2 == null)
			{
				throw Throwable.__unmap(new NullPointerException());
			}
			else if (element_2.getLineAddressType().getChanceToBePrimaryAddress() > element_1.getLineAddressType().getChanceToBePrimaryAddress())
			{
				// The two calls made by the constructor, one with true and one with false, always
				// return the two different arguments. That holds because both take the same branch
				// for the same inputs.
				if (one > 0 == true)
					return element_2;
				else
					return element_1;
			}
			else if (one > 0 == true)
				return element_1;
			else
				return element_2;
		}
		
		public override TdAddressDeserializer deserializationMethod()
		{
			return TdAddressDeserializer.GENERIC_POINT_ADDRESS;
		}
		
		public override TdPointAddressType getPointAddressType()
		{
			return TdPointAddressType.POINT_ADDRESS;
		}
		// end of methods
		#endregion
	}
}
