namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl
{
	using IRsAxisMx = dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisMx;
	using IRsCursor = dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursor;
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

		[IKVM.Attributes.HideFromReflection]
		public abstract IProviderRsAxisTupleMx createTupleProvider();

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
