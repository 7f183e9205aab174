/*
 * A variable whose default value is a string.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable
{
	public interface IDtTextVariable : IDtVariable {

  string getDefaultValue();

	}
}
