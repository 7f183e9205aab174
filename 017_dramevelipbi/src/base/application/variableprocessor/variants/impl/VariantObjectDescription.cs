/*
 * Stores the collaborators of a variant object description: a variable processor, a variant
 * catalog, a life-cycle manager and a user-variant flag. Each one is written and read through a
 * plain setter and getter pair, with no checks. The constructor fixes the base description to the
 * variant object type, and session setup is inherited.
 */
namespace dramevel.ip.bi.@base.application.variableprocessor.variants.impl
{
	[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.variableprocessor.variants.IVariantObjectDescription" })]
	public class VariantObjectDescription : dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.impl.DefaultObjectDescription, IVariantObjectDescription, dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		private IVariableProcessor processor;
		private IVariantCatalog variantCatalog;
		// Starts false, because bool fields default to false, and stays false until setUserVariant
		// is called.
		private bool userVariant;
		private IVariantLifeCycleManager manager;
		// Passes IVariant.VARIANT_OBJECT_TYPE to the base, so getObjectType returns that type for
		// every instance of this class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 170, 107 })]
		public VariantObjectDescription() : base(IVariant.VARIANT_OBJECT_TYPE)
		{
		}
		// Nothing in this class sets the processor, catalog or manager on its own, so each getter
		// returns null until its setter runs. Setters accept null and overwrite any earlier value.
		public virtual void setVariableProcessor(IVariableProcessor processor)
		{
			this.processor = processor;
		}
		public virtual IVariableProcessor getVariableProcessor()
		{
			return processor;
		}
		public virtual void setVariantCatalog(IVariantCatalog variantCatalog)
		{
			this.variantCatalog = variantCatalog;
		}
		public virtual IVariantCatalog getVariantCatalog()
		{
			return variantCatalog;
		}
		public virtual void setUserVariant(bool userVariant)
		{
			this.userVariant = userVariant;
		}
		public virtual bool isUserVariant()
		{
			return userVariant;
		}
		public virtual void setVariantLifeCycleManager(IVariantLifeCycleManager manager)
		{
			this.manager = manager;
		}
		public virtual IVariantLifeCycleManager getVariantLifeCycleManager()
		{
			return manager;
		}
	}
}
