/*
 * Returns the top-level display folders that group hierarchies.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdHierarchyDisplayFolderSupport
	{
		/// <summary>
		/// Per the Signature attribute, each element of the raw list is an
		/// IProviderDisplayFolderObject typed on IProviderMdHierarchy.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderMdHierarchy;>;>;")]
		global::java.util.List getRootDisplayFolders();
	}
}
