/*
 * Base class for one element of a query-view formula. It holds a deserialization flag that
 * subclasses check to avoid raising events while stored state is restored. Each subclass reports
 * its element type and its provider-side counterpart. It also adds any characteristic members it
 * uses to a shared list.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using FormulaElementType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{
	public abstract class QvFormulaElement : EventSource, IQvFormulaElementInternal, IQvFormulaElement, IObjectProviderAccess
	{
		/// <summary>
		/// Set while stored state is restored; QvFormulaObject reads it to skip raising
		/// STATE_CHANGED.
		/// </summary>
		protected internal bool inDeserialization;

		[LineNumberTable(7)]
		internal QvFormulaElement()
		{
		}

		public virtual void setInDeserialization(bool value)
		{
			inDeserialization = value;
		}

		internal abstract void addUsedCharacteristicMembers(IModifiableListBase invalidMembers);

		[HideFromReflection]
		public abstract FormulaElementType getType();

		[HideFromReflection]
		public abstract object getProviderObject();
	}
}
