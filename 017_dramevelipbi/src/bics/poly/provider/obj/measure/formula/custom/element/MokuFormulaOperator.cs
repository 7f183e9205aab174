/*
 * Models one operator node of a custom formula. It holds an operator type and an ordered list of
 * operand elements, and operands can themselves be operators. Validity, referenced pre-existing
 * measures and referenced formulas are gathered by walking the operands and calling each one's own
 * method. The unit definition is derived from the operands' units. The operand list is created in
 * the constructor against qv's session anchor, while the operator must be supplied through
 * setOperator before ToString or getFormulaOperatorType are called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaOperator", "dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element.IMokuFormulaElement", "dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.operator.IPolyFormulaOperator" })]
	public class MokuFormulaOperator : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaOperator, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaElement, IMokuFormulaElement, IMokuFormulaBase, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator
	{
		// The list object is fixed for the instance's lifetime. Operands are changed by modifying
		// the list that getOperands returns.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/poly/provider/obj/measur" +
			"e/formula/custom/element/IMokuFormulaElement;>;")]
		private dramevel.ip.bi.@base.application.@base.IModifiableList operands;

		// Held in the provider's own operator type. setOperator converts into it, and getOperator
		// and getFormulaOperatorType convert back out of it.
		private dramevel.ip.bi.bics.poly.provider.type.MokuFormulaOperatorType @operator;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 172, 104, 113 })]
		public MokuFormulaOperator(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv)
		{
			operands = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(qv.getSessionAnchor());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.LineNumberTable(71)]
		public override string ToString()
		{
			// Prints the converted operator type, not the operands.
			return @operator.ToString();
		}

		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/poly/pro" +
			"vider/obj/measure/formula/custom/element/IMokuFormulaElement;>;")]
		public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getOperands()
		{
			return operands;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(36)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType.OPERATOR;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 183, 108 })]
		public virtual void setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator @operator)
		{
			// The incoming operator is converted through MokuFormulaOperatorType.of. ToString,
			// getOperator and getFormulaOperatorType all read from this converted value.
			this.@operator = dramevel.ip.bi.bics.poly.provider.type.MokuFormulaOperatorType.of(@operator);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(51)]
		public virtual dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType getFormulaOperatorType()
		{
			return @operator.getPolyOperator();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 6, 125, 107, 2, 232, 69 })]
		public virtual bool isValid()
		{
			// True only when every operand reports valid, which recurses into nested operators.
			// The loop stops at the first invalid operand, and an operator with no operands counts
			// as valid.
			java.util.Iterator iterator = ((java.util.List)operands).iterator();
			while (iterator.hasNext())
			{
				IMokuFormulaElement operand = (IMokuFormulaElement)iterator.next();
				if (!operand.isValid())
				{
					return false;
				}
			}
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(66)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator getOperator()
		{
			// Returns null while no operator has been set.
			return @operator != null ? @operator.getBicsOperator() : null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 26, 102, 125, 45, 168 })]
		[global::IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
		public virtual java.util.Set getReferencedPreExistingMeasures()
		{
			// A HashSet merges the operands' sets, so a measure used by several operands, or
			// several times inside nested operators, appears once. No operands give an empty set.
			java.util.HashSet preExistingMeasures = new java.util.HashSet();
			java.util.Iterator iterator = ((java.util.List)operands).iterator();
			while (iterator.hasNext())
			{
				IMokuFormulaElement operand = (IMokuFormulaElement)iterator.next();
				((java.util.Set)preExistingMeasures).addAll((java.util.Collection)operand.getReferencedPreExistingMeasures());
			}
			return preExistingMeasures;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/formula/IMokuFormula;" +
			">;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 35, 102, 125, 45, 168 })]
		public virtual java.util.Set getReferencedFormulas()
		{
			// Collected the same way as the measure set: each operand's formulas are merged,
			// duplicates collapse, and an empty operand list yields an empty set.
			java.util.HashSet formulas = new java.util.HashSet();
			java.util.Iterator iterator = ((java.util.List)operands).iterator();
			while (iterator.hasNext())
			{
				IMokuFormulaElement operand = (IMokuFormulaElement)iterator.next();
				((java.util.Set)formulas).addAll((java.util.Collection)operand.getReferencedFormulas());
			}
			return formulas;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 44, 98, 98, 98, 126, 105, 108, 121, 130, 108, 
			130, 227, 55, 232, 76, 102, 152, 102, 138 })]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.unit.IMokuUnitDefinition getUnitDefinition()
		{
			// Derives the result unit from the operand units, skipping operands whose unit is the
			// default instance. For example, units A, A give a unit derived from A, and units A, B
			// give a mixed unit written as the suffix "*". If every operand has the default unit,
			// or there are no operands, the default instance is returned. The currency flag is set
			// when any non-default unit is a currency.
			int currency = 0;
			int mixed = 0;
			dramevel.ip.bi.bics.poly.provider.obj.measure.unit.IMokuUnitDefinition prev = null;
			java.util.Iterator iterator = ((java.util.List)operands).iterator();
			while (iterator.hasNext())
			{
				IMokuFormulaElement operand = (IMokuFormulaElement)iterator.next();
				dramevel.ip.bi.bics.poly.provider.obj.measure.unit.IMokuUnitDefinition unitDefinition = operand.getUnitDefinition();
				if (!(unitDefinition is dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDefault))
				{
					// Each unit is compared only with the one just before it. Once a difference is
					// seen, mixed stays set, so A, B, A also counts as mixed.
					if (mixed == 0 && prev != null && !prev.Equals((object)unitDefinition))
					{
						mixed = 1;
					}
					if (unitDefinition.isCurrency())
					{
						currency = 1;
					}
					prev = unitDefinition;
				}
			}
			if (mixed != 0)
			{
				return new dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionSimple(dramevel.ip.bi.bics.poly.api.types.PolyUnitType.MIXED, dramevel.ip.bi.bics.poly.api.types.PolyUnitPosition.SUFFIX, "*", currency != 0);
			}
			if (prev != null)
			{
				// All non-default units matched, so the result is derived from the last one seen
				// and carries the currency flag.
				return dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDerived.newInstance((dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition)prev, currency != 0);
			}
			return dramevel.ip.bi.bics.poly.provider.obj.measure.unit.MokuUnitDefinitionDefault.getInstance();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[global::IKVM.Attributes.NameSig("getOperands", "()Ljava.util.List;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public virtual java.util.List __n13a1584be561b0df1f5cf837()
		{
			// Returns the same list object as getOperands, typed as a plain list.
			return getOperands();
		}

		[global::IKVM.Attributes.HideFromJava]
		java.util.List dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator.getOperands()
		{
			// The explicit IPolyFormulaOperator member forwards here, so callers using that
			// interface get the same operand list as getOperands.
			return __n13a1584be561b0df1f5cf837();
		}
	}
}
