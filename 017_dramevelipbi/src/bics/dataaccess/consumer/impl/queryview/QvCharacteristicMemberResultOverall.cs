/*
 * Gives a characteristic the member that stands for its overall result. The aggregation type is
 * fixed, and the display text is looked up on every call by walking from the characteristic to its
 * query view, then its application, then the localization service. All other overrides pass
 * straight to the base class, so identity, type and name behave exactly as for any other
 * characteristic member result.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	/// <summary>
	/// Holds no state of its own; everything except aggregation type and text is inherited from the
	/// abstract base.
	/// </summary>
	public class QvCharacteristicMemberResultOverall : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.AbstractQvCharacteristicMemberResult
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 151, 103 })]
		internal QvCharacteristicMemberResultOverall(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic)
			: base(characteristic)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(14)]
		public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType getAggregationType()
		{
			// Returns the same constant whatever the characteristic, so an overall result never
			// reports a characteristic-specific aggregation.
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(19)]
		public override string getText()
		{
			// The text is not cached. The key "Overall_Result" is looked up against the runtime
			// class from getClass, so a subclass would be looked up under its own class. Any null
			// along the chain (characteristic, query view, application, localization service)
			// fails the call.
			return getCharacteristic().getQueryView().getApplication().getLocalizationService().getLocalizedString(base.getClass(), "Overall_Result");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public override int getInternalId()
		{
			// This and the following overrides only forward to the base and are hidden from editor
			// browsing. Equality and hashing therefore come entirely from the base, which keeps
			// equals and hashCode consistent with each other.
			return base.getInternalId();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
		{
			return base.getType();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override bool equals(object o)
		{
			return base.equals(o);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public override int hashCode()
		{
			return base.hashCode();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public override string getName()
		{
			return base.getName();
		}
	}
}
