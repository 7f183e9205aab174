/*
 * Formula element that holds a metadata hierarchy (IMdHierarchy), exposed under the name transient
 * hierarchy through a getter and a setter.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement" })]
	public interface IQvFormulaTransientHierarchy : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement
	{
		global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy getTransientHierarchy();

		void setTransientHierarchy(global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy imh);
	}
}
