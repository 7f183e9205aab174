/*
 * A hierarchy whose name, version or due date may be given by variables; of these, only the
 * version variable is returned here, as a characteristic member variable.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy
{
	public interface IDtVariableHierarchy : IDtHierarchyBase {

    bool isNameVariable();

    bool isVersionVariable();

    dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtCharacteristicMemberVariable getVersionVariable();

    bool isDueDateVariable();

	}
}
