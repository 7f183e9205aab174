/*
 * Transient hierarchy definition made of levels; it is also a selection element.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderLevelBasedTransientHierarchyDefinition : IProviderTransientHierarchyDefinition, IProviderTransientHierarchySelectionElement
	{
		IProviderTransientLevel createLevel(int i, string s);
		
		/// <summary>
		/// Per the Signature attribute, the raw list holds IProviderTransientLevel objects.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/transienthierarchies/IProviderTransientLevel;>;")]
		global::java.util.List getLevels();
		
		/// <summary>
		/// Returns bool, so an implementation can report that the level was not added.
		/// </summary>
		bool addLevel(IProviderTransientLevel iptl);
	}
}
