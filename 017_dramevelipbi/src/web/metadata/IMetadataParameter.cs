namespace dramevel.ip.bi.web.metadata
{
	using MdParameterExistence = dramevel.ip.bi.metadata.MdParameterExistence;
	using MdParameterF4Type = dramevel.ip.bi.metadata.MdParameterF4Type;

	/// <summary>
	/// Metadata representing a parameters available for webcomands.
	/// This interface is part of Shared Catalog.
	/// </summary>
	/// <seealso cref= IMetadataGroup </seealso>
	[global::IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.metadata.IMdParameter", "dramevel.ip.bi.web.metadata.IMetadataGroupBoundedElement"})]
	public interface IMetadataParameter : dramevel.ip.bi.metadata.IMdParameter, dramevel.ip.bi.web.metadata.IMetadataGroupBoundedElement
	{

		/// <summary>
		/// @return the default boolean value of this parameter
		/// </summary>
		bool getDefaultBoolean();

		/// <summary>
		/// @return the default string value of this parameter
		/// </summary>
		System.String getDefaultString();

		/// <summary>
		/// @return the default integer value of this parameter
		/// </summary>
		int getDefaultInteger();

		/// <summary>
		/// The list of children parameters of this parameter.
		/// 
		/// @return the array of child parameters or null if there
		/// are no children
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/Integer;Lcom/sap/ip/bi/web/metadata/IMetadataParameter;" +
	">;")]
		java.util.Map getChildren();

		/// <summary>
		/// Child Parameter which is described for an unlimited amount of parameters, e.g., parameters
		/// of an dynamic form
		/// 
		/// @return the array of child parameters or null if there
		/// are no children
		/// </summary>
		IMetadataParameter getChild();

		/// <summary>
		/// Is there only one instance of this node allowed for one command?
		/// 
		/// @return <code>true</code> if there are more child nodes allowed
		/// </summary>
		bool isReusable();

		/// <summary>
		/// Get possible values of an f4 help node from the metadata.
		/// These values e.g. can be used on the client side for the value help of an f4 node.
		/// 
		/// @return an array of possible f4 value combinations
		/// </summary>
		IMetadataF4[] getF4Values();

		/// <summary>
		/// @return a <code>MdParameterF4Type</code> representing the type
		/// of this node (user help, help request, technical help)
		/// </summary>
		dramevel.ip.bi.metadata.MdParameterF4Type getF4Type();

		/// <summary>
		/// Create a specialized copy of this interface with a given existence. Optional for metadata implementors to implement.
		/// </summary>
		IMetadataParameter createSpecialized(dramevel.ip.bi.metadata.MdParameterExistence mpe);

		/// <summary>
		/// Create an IMetadataItemParameter child node. These kind of child nodes must not be places direct
		/// in Metadata building methods! The BiWebengine is responsible for this call.
		/// @return the created item parameter
		/// </summary>
		IMetadataItemParameter createItemParameter();
		// Overloads below build an item parameter with the given node type and existence; the
		// remaining argument supplies a default value or F4 type.
		IMetadataItemParameter createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType mpnt, dramevel.ip.bi.metadata.MdParameterExistence mpe);
		// The integer argument becomes the integer default of the created item parameter.
		IMetadataItemParameter createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType mpnt, dramevel.ip.bi.metadata.MdParameterExistence mpe, int i);
		// The string argument becomes the string default; use the F4 overload when a help type is
		// also needed.
		IMetadataItemParameter createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType mpnt, dramevel.ip.bi.metadata.MdParameterExistence mpe, System.String s);
		// Like the string overload, but also sets the F4 help type of the created node.
		IMetadataItemParameter createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType mpnt, dramevel.ip.bi.metadata.MdParameterExistence mpe, System.String s, dramevel.ip.bi.metadata.MdParameterF4Type mpft);
		// The boolean argument becomes the boolean default of the created item parameter.
		IMetadataItemParameter createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType mpnt, dramevel.ip.bi.metadata.MdParameterExistence mpe, bool b);
	}
}
