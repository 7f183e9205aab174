/*
 * Holds the provider-side description of a query blend: one primary source query and a list of
 * mappings. The constructor starts with an empty mutable list and no primary source. getMappings
 * hands out that same list object, so callers add or remove mappings on it directly. createMapping
 * only builds a ProviderQvMapping for a query and type and does not add it to the list; the
 * explicit interface method forwards to it.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.impl
{
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super), IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendSpecification" })]
	internal sealed class ProviderQvBlendSpecification : java.lang.Object, IProviderQvBlendSpecification
	{
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvMapping;>;")]
		private java.util.List mappings;
		// Null until setPrimaryBlendingSource is called; the getter returns it unchanged.
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView primaryQuery;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(33)]
		public ProviderQvMapping createMapping(IProviderQueryView query, QvMappingType type)
		{
			return new ProviderQvMapping(query, type);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[]
			{
				159, 159, 104, 107
			})]
		internal ProviderQvBlendSpecification(ProviderBlendedQueryViewServiceDescription service)
			: base()
		{
			// Starts empty; entries appear only when callers add to the list returned by
			// getMappings.
			mappings = new java.util.ArrayList();
		}
		public void setPrimaryBlendingSource(IProviderQueryView primarySource)
		{
			primaryQuery = primarySource;
		}
		public IProviderQueryView getPrimaryBlendingSource()
		{
			return primaryQuery;
		}
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvMapping;>;")]
		public java.util.List getMappings()
		{
			// Returns the internal list itself, not a copy, so changes made through it are seen by
			// every later caller.
			return mappings;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic), IKVM.Attributes.LineNumberTable(1)]
		IProviderQvMapping IProviderQvBlendSpecification.createMapping(IProviderQueryView query, QvMappingType type)
		{
			return createMapping(query, type);
		}
	}
}
