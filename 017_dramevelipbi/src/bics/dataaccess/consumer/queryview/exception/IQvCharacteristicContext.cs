/*
 * Restricts an exception to one characteristic. It points back to its exception and
 * characteristic, and holds an operator, a selection component and a hierarchy level, each
 * readable and settable.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject" })]
	public interface IQvCharacteristicContext : dramevel.ip.bi.@base.application.@base.IObject
	{
		IQvException getException();

		IQvCharacteristic getCharacteristic();

		QvException.CharacteristicContextOperator getOperator();

		void setOperator(QvException.CharacteristicContextOperator qecco);

		void setSelection(IComponent ic);

		IComponent getSelection();

		void setLevel(ILevel il);

		ILevel getLevel();
	}
}
