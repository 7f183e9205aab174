/*
 * Declares one getter, getValueField, that returns an IField.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport
{
	public interface IKeyfigure
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField getValueField();
	}
}
