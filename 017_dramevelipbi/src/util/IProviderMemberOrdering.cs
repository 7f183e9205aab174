namespace dramevel.ip.bi.util
{
	using ApplicationObject = dramevel.ip.bi.@base.application.@base.IObject;
	using Constant = dramevel.ip.bi.@base.constants.Constant;
	/// <summary>
	/// Provides an ordering of members.
	/// </summary>
	public interface IProviderMemberOrdering
	{
		
		/// <summary>
		/// Allow customer to reorder a member representation.
		/// </summary>
		/// <returns> the first member which matches the request. </returns>
		[IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/base/application/base/IObject;P:Lcom/sap/ip/bi/base/constants/Constant;" +
	">(Ljava/lang/String;TP;Ljava/util/Collection<TT;>;)TT;")]
		ApplicationObject getFirstMember(System.String memberName, Constant constant, java.util.Collection members);
	}
}
