/*
 * Reports what a variable depends on: a list of objects, plus whether variables, compounding or a
 * hierarchy are involved.
 */
using List = java.util.List;

namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable
{
	public interface IDtVariableDependency {

		List getDependingOnObjects();

		bool isDependingOnVariables();

		bool isCompounded();

		bool isHierarchyDependent();
	}
}
