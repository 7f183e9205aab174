/*
 * Names a dimension and may hold the resolved characteristic. Setting the characteristic also
 * overwrites the name with the characteristic's own name. Invalidate drops the characteristic but
 * keeps the name, so equality by name stays unchanged.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
	internal class Dimension : DimensionBase, IDimension, IResolvableCharacteristic, IResolvable, IInvalidateable
	{
		private string _name;
		private ICharacteristic _characteristic;

		public Dimension(string name)
		{
			_name = name;
		}

		public Dimension(ICharacteristic characteristic)
		{
			// Null is refused here because SetCharacteristic reads the name from the
			// characteristic.
			if (characteristic == null)
			{
				throw new ArgumentNullException();
            }
            SetCharacteristic(characteristic);
		}

		public override string Name
		{
			get
			{
				return _name;
			}
		}

		public bool IsResolved
		{
			get
			{
				return _characteristic != null;
			}
		}

		public ICharacteristic BicsCharacteristic
		{
			get
			{
				return _characteristic;
			}
			set
			{
				SetCharacteristic(value);

			}
		}

		public void Invalidate()
		{
			_characteristic = null;
		}

		/// <summary>
		/// Name and characteristic are set together, so a resolved dimension's name always comes
		/// from its characteristic.
		/// </summary>
		private void SetCharacteristic(ICharacteristic characteristic)
		{
            _characteristic = characteristic;
            _name = _characteristic.getName();
        }
    }
}
