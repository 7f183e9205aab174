/*
 * A variable whose default value is a double.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable
{
	public interface IDtNumberVariable : IDtVariable {

  double getDefaultValue();

	}
}
