/*
 * Provider-side lifecycle for transient hierarchies: createTransientHierarchy builds one from two
 * strings, while add, update and delete take an IProviderTransientHierarchy and report success as
 * bool. A support flag and the supported TransientHierarchyDefinitionType list let callers check
 * first.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderTransientHierarchySupport
	{
		IProviderTransientHierarchy createTransientHierarchy(string s1, string s2);
		
		bool deleteTransientHierarchy(IProviderTransientHierarchy ipth);
		
		bool addTransientHierarchy(IProviderTransientHierarchy ipth);
		
		bool supportsTransientHierarchies();
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/TransientHierarchyDefinitionType;>;")]
		global::java.util.List getSupportedTransientHierarchyDefinitions();
		
		bool updateTransientHierarchy(IProviderTransientHierarchy ipth);
	}
}
