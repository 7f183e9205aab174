/*
 * Represents a characteristic as one element of a query view formula, pairing a consumer-side
 * characteristic with a provider-side formula characteristic. The owning formula passed to the
 * constructor supplies the session anchor, and the provider object passed with it is what
 * getProviderObject returns. setCharacteristic keeps the consumer characteristic and passes its
 * provider counterpart down to the provider object, so both sides refer to the same
 * characteristic. The element reports its type as CHARACTERISTIC and contributes nothing when
 * asked for used characteristic members.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaCharacteristic" })]
	public class QvFormulaCharacteristic : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.QvFormulaElement, dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement
	{
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IQvFormulaInternal formula;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaCharacteristic providerFormulaCharacteristic;
		// Null until setCharacteristic is first called; getCharacteristic hands back whatever was
		// last stored, including null.
		private dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QvFormulaCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvFormulaInternal formula, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaCharacteristic providerFormulaCharacteristic)
			: base()
		{
			this.formula = formula;
			this.providerFormulaCharacteristic = providerFormulaCharacteristic;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType.CHARACTERISTIC;
		}
		public override object getProviderObject()
		{
			return providerFormulaCharacteristic;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return this.formula.getSessionAnchor();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic)
		{
			this.characteristic = characteristic;
			// The consumer characteristic must also implement IObjectProviderAccess and yield an
			// IProviderCharacteristic, or the casts throw; a null argument fails here when
			// getProviderObject is called.
			dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic providerCharacteristic = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic)((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)this.characteristic).getProviderObject();
			// Forwarding the provider characteristic keeps the provider formula element pointing
			// at the same characteristic as the consumer side.
			providerFormulaCharacteristic.setCharacteristic(providerCharacteristic);
		}
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic getCharacteristic()
		{
			return characteristic;
		}
		internal override void addUsedCharacteristicMembers(dramevel.ip.bi.@base.application.@base.IModifiableListBase characteristicMemberSet)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic), IKVM.Attributes.LineNumberTable(1)]
		public override void setInDeserialization(bool deserializing)
		{
			// Passes the flag straight to the base implementation without adding any handling.
			base.setInDeserialization(deserializing);
		}
		[IKVM.Attributes.HideFromReflection]
		protected internal bool inDeserialization
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return base.inDeserialization;
			}
			[IKVM.Attributes.HideFromJava]
			set
			{
				base.inDeserialization = value;
			}
		}
	}
}
