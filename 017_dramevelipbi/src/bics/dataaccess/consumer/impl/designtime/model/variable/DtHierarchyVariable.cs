/*
 * Represents a hierarchy variable of a design-time cube and lazily wraps the provider's reference
 * characteristic in a DtVariableCharacteristic. The wrapper is built on the first
 * getCharacteristic call and reused afterwards. destroy releases the base variable first, then the
 * cached wrapper, and clears the field so a later call would build a new one.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.variable
{
	using IDtHierarchyVariable = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtHierarchyVariable;
	using IDtVariableCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariableCharacteristic;
	using IProviderDtHierarchyVariable = dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtHierarchyVariable;
	using IProviderDtVariableCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableCharacteristic;
	using DtCube = dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube;

	internal sealed class DtHierarchyVariable : DtObjectVariable, IDtHierarchyVariable
	{

		private DtVariableCharacteristic characteristic;

		internal DtHierarchyVariable(DtCube cube, IProviderDtHierarchyVariable providerDtHierarchyVariable) : base(cube, providerDtHierarchyVariable)
		{
		}



		public DtVariableCharacteristic getCharacteristic()
		{
			// When the provider has no reference characteristic the field stays null, so every
			// call repeats the lookup and returns null.
			if (characteristic == null)
			{
				IProviderDtVariableCharacteristic pDtCharacteristic = ((IProviderDtHierarchyVariable)providerObject).getReferenceCharacteristic();
				if (pDtCharacteristic != null)
				{
					characteristic = new DtVariableCharacteristic(cube, pDtCharacteristic);
				}
			}
			return characteristic;
		}

		public override void destroy()
		{
			base.destroy();

			if (characteristic != null)
			{
				characteristic.destroy();
				characteristic = null;
			}
		}

		/// <summary>
		/// Explicit interface implementation that hands out the cached concrete wrapper under its
		/// interface type.
		/// </summary>
		IDtVariableCharacteristic IDtHierarchyVariable.getCharacteristic()
		{
			return getCharacteristic();
		}
	}

}
