/*
 * Describes which selections a static list variable allows, as a fixed list built once in the
 * constructor: single-member selection always, and multiple-component selection only when the
 * constructor flag is true. supports answers by looking in that list, and getSupportedCapabilities
 * hands out the same list object, so any change a caller makes to it also changes what supports
 * reports. The literal-presentation and attribute queries all throw UnsupportedOperationException,
 * so callers must not rely on them.
 */
#pragma warning disable 108, 109, 162

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection
{

	[global::IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities"})]public class INAStaticListVariableSelectionCapabilities : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
	{
		// Filled only in the constructor, with SINGLE_MEMBER always first, so it is never empty.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)][global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapab"
		+"ilitiesCapability;>;")]private global::java.util.List capabilities;
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 138, 67, 8, 171, 113, 102, 145 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public INAStaticListVariableSelectionCapabilities(bool multipleValueSupported) 
		{
			// The flag becomes 1 for true and 0 for false, and only a nonzero value adds the
			// second capability below.
			int multipleValues = multipleValueSupported ? 1 : 0;
			this.capabilities = new global::java.util.ArrayList();
			this.capabilities.add(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
			// For example, false leaves the list as [SINGLE_MEMBER], while true gives
			// [SINGLE_MEMBER, MULTIPLE_COMPONENTS].
			if (multipleValues != 0)
			{
				this.capabilities.add(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
			}
		}
		[global::IKVM.Attributes.LineNumberTable((ushort)25)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability) 
		{
			// Matches by the list's equality check, so a capability of any other kind, or null,
			// yields false.
			return this.capabilities.contains(capability);
		}
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCa"
		+"pabilitiesCapability;>;")]public virtual global::java.util.List getSupportedCapabilities() 
		{
			// The live list is returned rather than a copy, so adding to or removing from it
			// alters later supports results.
			return this.capabilities;
		}
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		[global::IKVM.Attributes.LineNumberTable((ushort)35)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getSupportedLiteralPresentations() 
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}
		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderAttribute;>;")]
		[global::IKVM.Attributes.LineNumberTable((ushort)40)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getAttributesForSelection() 
		{
			// No attribute list exists for this kind of selection, so every call fails instead of
			// returning an empty list.
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}
		[global::IKVM.Attributes.LineNumberTable((ushort)45)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getAttributeSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute) 
		{
			// Throws whatever attribute is passed, null included, because no nested capabilities
			// are kept for attributes.
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}
	}
}
