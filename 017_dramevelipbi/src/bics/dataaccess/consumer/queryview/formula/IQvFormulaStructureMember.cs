/*
 * Formula element that refers to one query-view structure member, which can be read and replaced.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement" })]
	public interface IQvFormulaStructureMember : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement
	{
		// Counterpart of IQvFormulaCharacteristicMember, holding a structure member instead of a
		// characteristic member.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember getMember();

		void setMember(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember iqsm);
	}
}
