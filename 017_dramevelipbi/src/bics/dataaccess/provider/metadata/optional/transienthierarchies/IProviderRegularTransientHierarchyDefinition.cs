/*
 * Transient hierarchy definition given by an explicit node list plus a name, a text and a
 * no-rest-nodes flag, each readable and writable.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderRegularTransientHierarchyDefinition : IProviderTransientHierarchyDefinition, IProviderTransientHierarchySelectionElement
	{
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/transienthierarchies/IProviderRegularTransientHierarchyNode;>;")]
		global::java.util.List getNodes();
		
		/// <summary>
		/// Takes a raw list; per the Signature attribute it must hold
		/// IProviderRegularTransientHierarchyNode objects, the same element type getNodes returns.
		/// </summary>
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/transienthierarchies/IProviderRegularTransientHierarchyNode;>;)V")]
		void setNodes(global::java.util.List l);
		
		string getName();
		
		void setName(string s);
		
		string getText();
		
		void setText(string s);
		
		bool isNoRestNodes();
		
		void setNoRestNodes(bool b);
	}
}
