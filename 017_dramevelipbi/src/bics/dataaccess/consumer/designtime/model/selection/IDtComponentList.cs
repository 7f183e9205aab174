/*
 * Holds an ordered list of selection components that is itself a component, so lists can nest and
 * can stand wherever a single component is expected. It offers list operations by index and by
 * element, can be iterated, and can be filled directly from info object members through addMember.
 */
using List = java.util.List;

namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection
{
	public interface IDtComponentList : IDtComponent, java.lang.Iterable, dramevel.ip.bi.@base.application.@base.IObject {

		void addMember(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember member);

		bool isEmpty();

		int size();

		bool add(IDtComponent component);

		void add(int pos, IDtComponent component);

		void addAll(IDtComponentList components);

		IDtComponent get(int pos);

		bool contains(IDtComponent member);

		int indexOf(IDtComponent component);

		void clear();

		IDtComponent remove(int pos);

		bool remove(IDtComponent component);

		bool setInputString(string inputString, bool useDefaults);
	
		List getComponents();
	
	}
}
