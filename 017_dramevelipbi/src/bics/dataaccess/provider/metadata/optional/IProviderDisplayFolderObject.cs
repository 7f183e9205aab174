/*
 * An entry in a display folder tree, generic over the element type E it may hold. Each entry links
 * to its parent folder and its child entries. isNode marks folder nodes, and hasObject pairs with
 * getObject, which returns the E payload. The Java signature gives children and parent the same E.
 */
using java.util;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	[Implements(new string[] {"dramevel.ip.bi.base.application.base.IObject"})]
	[Signature("<E:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/base/application/base/IObject;")]
	public interface IProviderDisplayFolderObject : dramevel.ip.bi.@base.application.@base.IObject
	{
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<TE;>;>;")]
		List getChildren();

        [Signature("()Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<TE;>;")]
		IProviderDisplayFolderObject getParentFolder();

		bool isNode();

        [Signature("()TE;")]
		object getObject();

		bool hasObject();
	}
}
