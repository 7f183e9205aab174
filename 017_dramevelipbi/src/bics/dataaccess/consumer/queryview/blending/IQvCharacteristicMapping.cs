/*
 * Pairs a primary characteristic with a secondary one.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending
{
	public interface IQvCharacteristicMapping
	{
		IQvCharacteristic getPrimaryCharacteristic();

		IQvCharacteristic getSecondaryCharacteristic();
	}
}
