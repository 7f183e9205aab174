/*
 * Accepts a finished component list through a validation step that returns bool and an apply step
 * that also takes a context object.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;

namespace dramevel.ip.bi.pioneer.core.selector.context
{
	public interface ICrSelectorMemberReceiver
	{
		bool validateComponentsBeforeApply(IComponentList iComponents);

		void applySelectionComponents(IComponentList iComponents, object iContextObject);
	}
}
