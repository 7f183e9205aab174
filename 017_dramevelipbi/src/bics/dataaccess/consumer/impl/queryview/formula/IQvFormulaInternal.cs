using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{

	using IKVM.Attributes;
	using IQvFormula = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula;
	using IQvCharacteristicMemberInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicMemberInternal;
	using IInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;
	using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
	using IEventSourceBase = dramevel.ip.bi.@base.@event.IEventSourceBase;




	///
	/// <summary>
	/// @exclude
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula", "dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.base.event.IEventSourceBase", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicMemberInternal" })]
	public interface IQvFormulaInternal : IQvFormula, IEventListener, IEventSourceBase, IQvCharacteristicMemberInternal, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{

		// Parent and previous member of the formula as info object members.
		IInfoObjectMember getParentMember();

		IInfoObjectMember getPreviousMember();


		/// <summary>
		/// Sets a name for the formula </summary>
		/// <param name="s"> the name </param>
		/// @deprecated Since 4.5. Framework takes responsibility to define and set formula names based on its theory.  
		[Obsolete]
		new void setName(string s);

		// Creates a formula element of the given element type.
		IQvFormulaElementInternal createFormulaElement(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType qffet);
	}

}
