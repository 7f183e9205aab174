/*
 * An object variable that also gives the characteristic it belongs to.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable
{
	public interface IDtHierarchyVariable : IDtObjectVariable {

    IDtVariableCharacteristic getCharacteristic();

	}
}
