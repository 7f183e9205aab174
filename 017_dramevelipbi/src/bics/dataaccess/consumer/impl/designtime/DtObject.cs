/*
 * Wraps a provider-side IObject and forwards name, alternative-name, text and ToString queries to
 * it, so a design-time object reports exactly what its wrapped provider object reports.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime
{
    using java;
    using java.lang;
	using dramevel.ip.bi.@base.application.@base;
	
	
	public abstract class DtObject : Object, IObject
	{
		/// <summary>
		/// Every getter dereferences this field, so it must hold an object before any of them is
		/// called.
		/// </summary>
		protected internal IObject providerObject;
		
		public virtual IObject getProviderObject()
		{
			return this.providerObject;
		}
		
		public virtual string getName()
		{
			return this.providerObject.getName();
		}
		
		public virtual bool hasAlternativeName()
		{
			return this.providerObject.hasAlternativeName();
		}
		
		public virtual string getAlternativeName()
		{
			return this.providerObject.getAlternativeName();
		}
		
		public virtual string getText()
		{
			return this.providerObject.getText();
		}
		
		/// <summary>
		/// Subclasses must supply the wrapped object here; the constructor stores it as given.
		/// </summary>
		protected internal DtObject(IObject providerObject) : base()
		{
			this.providerObject = providerObject;
		}
		
		public override string ToString()
		{
			return ((Object)this.providerObject).ToString();
		}
	}
}
