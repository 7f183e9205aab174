using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.web.metadata
{
	/// <summary>
	/// Metadata representing a webparameter being an item parameter.
	/// </summary>
	/// <seealso cref= IMetadataGroup </seealso>
	[global::IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.web.metadata.IMetadataParameter"})]
    public interface IMetadataItemParameter : IMetadataParameter
	{
		
		/// <summary>
		/// Is this node part of the root node?  (Only used for F4 values)
		/// </summary>
		/// <returns> whethe this item parameters is a root item parameter. </returns>
		bool isRoot();
		
		/// <summary>
		/// Is this node mandatory to be sent from client to webengine? (Only
		/// used for F4 values)
		/// </summary>
		/// <returns> whether this item parameter is mandatory. </returns>
		bool isMandatory();

		/// <summary>
		/// @return the IMdParameterNodeType.node_type
		/// </summary>
		dramevel.ip.bi.metadata.MdParameterNodeType getNodeType();

		/// <summary>
		/// @return the IMdParameterNodeType.mdParameterExistence
		/// </summary>
		dramevel.ip.bi.metadata.MdParameterExistence getExistence();

		/// <summary>
		/// @return The IM origin parameter
		/// </summary>
		IMetadataParameter getOrigin();
	}
}
