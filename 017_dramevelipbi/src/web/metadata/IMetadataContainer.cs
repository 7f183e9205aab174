using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.web.metadata
{
	/// <summary>
	/// This interface has to be implemented by an <seealso cref="dramevel.ip.bi.metadata.MdItem"/> in order to
	/// be able to evaluate/use the feature
	/// <seealso cref="dramevel.ip.bi.metadata.MdParameterExistence#DEPENDENT_CONDITIONAL"/> and to support Localization
	/// for the item metadata values.
	/// </summary>
	/// <seealso cref= dramevel.ip.bi.metadata.IMdItem </seealso>
	public interface IMetadataContainer
	{
		/// <summary>
		/// Look up an MdItem consistent parameter. 
		/// The returned parameter will always be an immutable 
		/// dramevel.ip.bi.metadata.MdParameter. 
		/// </summary>
		/// <returns> a map with key name and the meta data parameter of
		/// this item as value. </returns>
		
		[IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/web/metadata/IMetadataParameter;>;"
	)]
		java.util.Map getMetadataParameter();
		
		/// <summary>
		/// Get localized caption for this metadata.
		/// 
		/// </summary>
		/// <returns>  the caption or <code>null</code> if the container has
		/// no caption. </returns>
		System.String getMetadataCaption(dramevel.ip.bi.@base.service.localization.ILocalization il);
		
		/// <summary>
		/// Get localized description for this metadata.
		/// 
		/// </summary>
		/// <returns>  the description or <code>null</code> if the container has
		/// no description. </returns>
		System.String getMetadataDescription(dramevel.ip.bi.@base.service.localization.ILocalization il);
		
		/// <summary>
		/// Get the item group.
		/// </summary>
		/// <returns> the group of this item. </returns>
		IMetadataItemGroup getMetadataItemGroup();
		
		/// <summary>
		/// Give me the display order of an parameter in a group. GUI can use this method
		/// to sort items, before displaying them.
		/// </summary>
		/// <returns> the display order for an parameter in a group. </returns>
		int getMetadataItemDisplayOrderInGroup();
		
		/// <summary>
		/// Get Design Time Height.
		/// </summary>
		/// <returns> the design height of an parameter. </returns>
		int getDesignHeight();
		
		/// <summary>
		/// Get Design Time Width.
		/// </summary>
		/// <returns> the design width of an parameter. </returns>
		int getDesignWidth();
	}
}
