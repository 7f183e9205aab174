/*
 * Provider-level management of transient hierarchies: lists supported definition types, adds,
 * updates, deletes and removes hierarchies, and returns an ad hoc regular definition by string.
 * Unlike IProviderTransientHierarchySupport, it takes consumer-side ITransientHierarchyDefinition
 * objects rather than IProviderTransientHierarchy ones, and its update returns a string rather
 * than a bool.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderTransientHierarchyManager
	{
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/TransientHierarchyDefinitionType;>;")]
		global::java.util.List getSupportedTransientHierarchyDefinitions();
		
		bool supportsTransientHierarchies();
		
		bool addTransientHierarchy(ITransientHierarchyDefinition ithd, bool b);
		
		bool addTransientHierarchy(ITransientHierarchyDefinition ithd, bool b1, bool b2);
		
		bool deleteTransientHierarchy(string s);
		
		string updateTransientHierarchy(ITransientHierarchyDefinition ithd, bool b1, bool b2);
		
		IProviderMdHierarchy getProviderTransientHierarchy();
		
		void setAllHierarchiesLoaded(bool b);
		
		IRegularTransientHierarchyDefinition getAdHocDefinition(string s);
		
		bool removeHierarchy(string s);
	}
}
