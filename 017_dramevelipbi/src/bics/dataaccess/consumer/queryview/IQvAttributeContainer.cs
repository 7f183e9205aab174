using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;

using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	/// <summary>
	/// Represents an attribute provider in a query view.
	/// </summary>
	public interface IQvAttributeContainer : dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, IQvContext
	{
		/// <summary>
		/// Gets the result set attributes of the attribute provider.
		/// 
		/// </summary>
		/// <returns>
		/// empty, if no result set attributes are provided by the attribute provider, otherwise the result set attributes
		/// </returns>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvAttribute;>;")]
		new IModifiableList getResultSetAttributes();
	}
}
