/*
 * An info object member that stands for a variable, which getVariable returns.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable
{
	public interface IDtVariableMember
    :
    dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember {

    IDtVariable getVariable();
	}
}
