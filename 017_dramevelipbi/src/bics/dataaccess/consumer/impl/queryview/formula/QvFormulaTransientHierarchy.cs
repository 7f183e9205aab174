/*
 * Wraps a provider-side transient hierarchy as one element of a query view formula. It keeps the
 * provider object it was built with and reports its element type as TRANSIENT_HIERARCHY. It takes
 * its session anchor from the owning formula rather than holding one itself. Setting a metadata
 * hierarchy stores it here and also pushes the matching provider hierarchy down to the provider
 * element, so the consumer and provider sides change together.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaTransientHierarchy" })]
	public class QvFormulaTransientHierarchy : QvFormulaElement, IQvFormulaTransientHierarchy, IQvFormulaElement
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IProviderQvFormulaTransientHierarchy providerTransientHierarchy;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IQvFormulaInternal formula;

		// Not set by the constructor, so getTransientHierarchy returns null until
		// setTransientHierarchy has been called.
		private IMdHierarchy transientHierarchy;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 172, 104, 103, 103 })]
		public QvFormulaTransientHierarchy(IQvFormulaInternal formula, IProviderQvFormulaTransientHierarchy providerTransientHierarchy)
		{
			this.providerTransientHierarchy = providerTransientHierarchy;
			this.formula = formula;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(37)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType.TRANSIENT_HIERARCHY;
		}

		public override object getProviderObject()
		{
			return providerTransientHierarchy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(47)]
		public override ISessionAnchor getSessionAnchor()
		{
			return formula.getSessionAnchor();
		}

		public virtual IMdHierarchy getTransientHierarchy()
		{
			return transientHierarchy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 7, 103, 113, 108 })]
		public virtual void setTransientHierarchy(IMdHierarchy hierarchy)
		{
			// The field is assigned before the casts below. If the argument is null, or is not an
			// IObjectProviderAccess whose provider object is an IProviderMdHierarchy, the call
			// throws with this field already holding the new value.
			transientHierarchy = hierarchy;
			IProviderMdHierarchy providerMdHierarchy = (IProviderMdHierarchy)((IObjectProviderAccess)hierarchy).getProviderObject();
			providerTransientHierarchy.setTransientHierarchy(providerMdHierarchy);
		}

		// Left empty, so this element adds no characteristic members to the list it is given.
		internal override void addUsedCharacteristicMembers(IModifiableListBase membersList)
		{
		}

		// Reads and writes the base class flag directly and keeps no copy of its own.
		[HideFromReflection]
		protected internal bool inDeserialization
		{
			[HideFromJava]
			get
			{
				return base.inDeserialization;
			}
			[HideFromJava]
			set
			{
				base.inDeserialization = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void setInDeserialization(bool b)
		{
			base.setInDeserialization(b);
		}
	}
}
