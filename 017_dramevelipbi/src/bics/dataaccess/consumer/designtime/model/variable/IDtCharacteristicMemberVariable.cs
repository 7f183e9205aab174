/*
 * A variable bound to a characteristic whose default value is a selection component rather than a
 * plain value.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable
{
	public interface IDtCharacteristicMemberVariable : IDtVariable {

    IDtVariableCharacteristic getCharacteristic();

    dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent getDefaultValue();

	}
}
