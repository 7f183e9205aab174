namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl
{
	using IRsAxisMx = dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisMx;
	using IRsCursorMx = dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx;
	/// <summary>
	/// <seealso cref= IRsAxisMx </seealso>
	/// <seealso cref= IProviderRsAxisMx </seealso>
	/// 
	///  </summary>
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisMx"})]
	public abstract class ProviderRsAxisMx : ProviderCursor, IProviderRsAxisMx
	{
		// Null until setAxis is called; getAxis returns whatever was last set, including null.
		private IRsAxisMx axis;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ProviderRsAxisMx()
		{
		}

		public IProviderRsAxisTupleMx createTupleProvider()
		{
			return __n4a95dce148af1a012425d63f();
		}

		// Subclasses create the tuple provider with their own type through createTupleProvider
		// and implement this bridge with the interface type.
		[IKVM.Attributes.HideFromReflection]
		public abstract IProviderRsAxisTupleMx __n4a95dce148af1a012425d63f();

		public virtual void setAxis(IRsAxisMx axis)
		{
			this.axis = axis;
		}

		public virtual IRsAxisMx getAxis()
		{
			return axis;
		}
	}

}
