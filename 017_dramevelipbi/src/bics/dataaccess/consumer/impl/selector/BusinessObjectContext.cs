/*
 * Presents a provider-side business object context through the consumer metadata interface, paired
 * with the info object it belongs to. Every naming getter forwards straight to the provider
 * context and keeps nothing of its own, so its values reflect the provider object at call time,
 * while getInfoObject returns the info object given at construction.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	[global::IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdBusinessObjectContext"})]
	internal sealed class BusinessObjectContext : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdBusinessObjectContext
	{
		
		// The getter returns this typed as IMdInfoObject with no cast, so an IInfoObject is always
		// usable as the metadata info object.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject infoObject;
		
		// Source for all seven name getters; nothing is cached, so each call asks the provider
		// again.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContext providerContext;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 166, 104, 103, 103})]
		internal BusinessObjectContext(
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject infoObject, 
			global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContext providerContext) : base()
		{
			// Neither argument is checked: a null provider context only shows up when a name
			// getter is first called, and a null info object is simply returned.
			this.infoObject = infoObject;
			this.providerContext = providerContext;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(34)]
		public string getName()
		{
			return this.providerContext.getName();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(42)]
		public string getNamespace()
		{
			return this.providerContext.getNamespace();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(50)]
		public string getNodeName()
		{
			return this.providerContext.getNodeName();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(58)]
		public string getNodeNamespace()
		{
			return this.providerContext.getNodeNamespace();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(66)]
		public string getCCTSName()
		{
			return this.providerContext.getCCTSName();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(74)]
		public string getCCTSNamespace()
		{
			return this.providerContext.getCCTSNamespace();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(82)]
		public string getObjectBasedNavigationSystemAlias()
		{
			// Forwarded like the other names, with no fallback of its own when the provider has no
			// value.
			return this.providerContext.getObjectBasedNavigationSystemAlias();
		}
		
		public global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject getInfoObject()
		{
			// Unlike the name getters, this is not forwarded: it is the info object passed to the
			// constructor.
			return this.infoObject;
		}
	}
}
