/*
 * Presents a provider-side characteristic member variable to the design-time consumer model. On
 * first request it builds a reference-characteristic wrapper and a default-value wrapper from the
 * provider object, then caches both. The default value is turned into a selection component by
 * that characteristic, so getDefaultValue depends on getCharacteristic. The input-string methods
 * read through the default value. destroy drops both cached wrappers and destroys the
 * characteristic it created.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using IKVM.Internal;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.variable
{
	[Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/variable/DtVariable<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/variable/IProviderDtCharacteristicMemberVariable;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/variable/IDtCharacteristicMemberVariable;"), Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtCharacteristicMemberVariable"
	}), Modifiers(Modifiers.Final)]
	internal sealed class DtCharacteristicMemberVariable : DtVariable, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtCharacteristicMemberVariable, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariable, dramevel.ip.bi.@base.application.@base.IObject
	{
		// Cached wrapper of the provider's reference characteristic; null until getCharacteristic
		// first finds one.
		private DtVariableCharacteristic characteristic;

		// Cached default value as a selection component; null until getDefaultValue builds it, and
		// null again after destroy.
		private dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent defaultValue;

		[LineNumberTable(new byte[] { 159, 158, 104 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal DtCharacteristicMemberVariable(dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube cube, dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtCharacteristicMemberVariable providerCharacteristicMemberVariable)
			: base(cube, providerCharacteristicMemberVariable)
		{
		}

		[LineNumberTable(new byte[] { 159, 163, 107, 113, 102, 178 }), MethodImpl(MethodImplOptions.NoInlining)]
		public DtVariableCharacteristic getCharacteristic()
		{
			// Built only once; if the provider reports no reference characteristic, the field
			// stays null and the lookup repeats on the next call.
			if (characteristic == null)
			{
				dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableCharacteristic referenceCharacteristic = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtCharacteristicMemberVariable)providerObject).getReferenceCharacteristic();
				if (referenceCharacteristic != null)
				{
					characteristic = new DtVariableCharacteristic(cube, referenceCharacteristic);
				}
			}
			return characteristic;
		}

		[LineNumberTable(new byte[] { 159, 174, 127, 1, 159, 2 }), MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent getDefaultValue()
		{
			// Built only when the provider says a default exists; with no default this returns
			// null each time without touching the characteristic.
			if (defaultValue == null && ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtCharacteristicMemberVariable)providerObject).hasDefaultValue())
			{
				// The provider's raw default value is converted by this variable's characteristic,
				// so this step relies on getCharacteristic returning a non-null characteristic.
				defaultValue = ((DtCharacteristic)getCharacteristic()).createSelectionComponent(((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtCharacteristicMemberVariable)providerObject).getDefaultValue());
			}
			return defaultValue;
		}

		[LineNumberTable(new byte[] { 159, 182, 107, 142 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool hasInputString()
		{
			// Short-circuits on the inherited hasDefaultValue, so getDefaultValue is never called
			// for a variable without a default.
			return hasDefaultValue() && getDefaultValue().hasInputString();
		}

		[LineNumberTable(new byte[] { 159, 190, 107, 142 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override string getInputString()
		{
			// Without a default there is no input string, and null is returned rather than an
			// empty string.
			if (hasDefaultValue())
			{
				return getDefaultValue().getInputString();
			}
			return null;
		}

		public override bool supportsStringInput()
		{
			return true;
		}

		[LineNumberTable(new byte[] { 11, 102, 103, 107, 107, 135 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			// Base cleanup runs first; then the cached default is dropped, and the characteristic
			// this object created is destroyed and released.
			base.destroy();
			defaultValue = null;
			if (characteristic != null)
			{
				characteristic.destroy();
				characteristic = null;
			}
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariableCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtCharacteristicMemberVariable.getCharacteristic()
		{
			// Interface form that returns the same cached characteristic as the public method.
			return getCharacteristic();
		}
	}
}
