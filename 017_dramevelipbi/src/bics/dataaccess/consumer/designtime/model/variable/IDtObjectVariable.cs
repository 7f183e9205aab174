/*
 * A variable whose default value is an application object of type IObject.
 */
using IObject = dramevel.ip.bi.@base.application.@base.IObject;

namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable
{
	public interface IDtObjectVariable :
		IDtVariable {

    IObject getDefaultValue();

	}
}
