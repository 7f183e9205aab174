/*
 * Attribute container serving both the selector and the metadata container interfaces, adding the
 * attributes shown in the result set as a raw list.
 */
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvAttributeContainer : dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer, IProviderMdAttributeContainer
	{
		global::java.util.List getResultSetAttributes();
	}
}
