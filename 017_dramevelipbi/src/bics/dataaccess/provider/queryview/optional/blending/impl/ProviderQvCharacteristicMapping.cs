/*
 * Pairs a primary and a secondary characteristic for a blending mapping. Both are set once in the
 * constructor and only read back afterwards. Nothing checks for null, so either getter returns
 * null if null was passed in.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.impl
{
	using global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
	using Object = global::java.lang.Object;

	internal sealed class ProviderQvCharacteristicMapping : Object, IProviderQvCharacteristicMapping
	{
		private IProviderQvCharacteristic primary;

		private IProviderQvCharacteristic secondary;

		internal ProviderQvCharacteristicMapping(IProviderQvCharacteristic primary, IProviderQvCharacteristic secondary)
		{
			this.primary = primary;
			this.secondary = secondary;
		}

		public IProviderQvCharacteristic getPrimaryCharacteristic()
		{
			return primary;
		}

		public IProviderQvCharacteristic getSecondaryCharacteristic()
		{
			return secondary;
		}
	}
}
