/*
 * Holds the members shared by fixed and variable hierarchies; getFixHierarchy and
 * getVariableHierarchy lead from this common base to each of the two forms.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy
{
	public interface IDtHierarchyBase : dramevel.ip.bi.@base.application.@base.IObject {

        string getName();

        bool isActive();

        string getVersion();

        bool isVariableHierarchy();

        IDtVariableHierarchy getVariableHierarchy();

        IDtHierarchy getFixHierarchy();

	}
}
