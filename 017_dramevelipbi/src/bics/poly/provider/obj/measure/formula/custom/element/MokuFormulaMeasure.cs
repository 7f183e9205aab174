/*
 * A formula operand that points to a measure, which may itself be a formula. setMember casts the
 * provider member to IMokuMeasure and stores it. The dependency queries look into nested formulas:
 * getReferencedPreExistingMeasures returns the measure itself or the base measures a formula
 * reports, and getReferencedFormulas returns a formula together with the formulas it reports.
 * isValid needs a measure and, for a MokuFormula, also checks that formula's validity and its
 * membership in its structure. The two explicit interface methods pass through to the typed
 * getters.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.io;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object;
using dramevel.ip.bi.bics.poly.provider.obj.measure.structure;
using dramevel.ip.bi.bics.poly.provider.obj.measure.unit;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaCharacteristicMember", "dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element.IMokuFormulaElement", "dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.object.IPolyFormulaOperandMeasure" })]
	public class MokuFormulaMeasure : Object, IProviderQvFormulaCharacteristicMember, IProviderQvFormulaElement, IMokuFormulaElement, IMokuFormulaBase, IPolyFormulaObject, IPolyFormulaOperandMeasure, IPolyFormulaOperand
	{
		private IMokuMeasure measure;

		[LineNumberTable(19)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuFormulaMeasure()
			: base()
		{
		}

		[LineNumberTable(new byte[] { 7, 108 })]
		public virtual void setMember(IProviderQvCharacteristicMember member)
		{
			// A null member is stored as null, and any non-null member that is not an IMokuMeasure
			// fails the cast.
			measure = (IMokuMeasure)(object)member;
		}

		public virtual IMokuMeasure getMember()
		{
			return measure;
		}

		[LineNumberTable(new byte[] { 159, 171, 107, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyMeasure getPolyValue()
		{
			// With no measure set this returns null instead of failing.
			if (measure == null)
			{
				return null;
			}
			return measure.getPolyMeasure();
		}

		[LineNumberTable(24)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual QvFormula.FormulaElementType getType()
		{
			return QvFormula.FormulaElementType.CHARACTERISTIC_MEMBER;
		}

		[LineNumberTable(new byte[]
		{
			159, 179, 107, 130, 112, 108, 108, 124,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isValid()
		{
			if (measure == null)
			{
				return false;
			}
			// Only MokuFormula instances get the extra checks. The formula must be valid itself
			// and still listed among the formula members of its structure, so a formula removed
			// from that structure makes this operand invalid.
			if (measure is MokuFormula)
			{
				IMokuFormula formula = (IMokuFormula)measure;
				IMokuMeasureStructure structure = (IMokuMeasureStructure)formula.getInfoObject();
				if (!((IProviderQvFormula)formula).isValid() || !structure.getFormulaMembers().contains((object)formula))
				{
					return false;
				}
			}
			return true;
		}

		[LineNumberTable(62)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Unlike getPolyValue, there is no null check here, so a measure must be set first.
			return ((Object)measure).ToString();
		}

		[LineNumberTable(new byte[] { 17, 107, 136, 102, 112, 108, 109, 101,
			141 })]
		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Set getReferencedPreExistingMeasures()
		{
			// For example, a plain measure M gives {M}, while a formula F built on measures A and
			// B gives whatever F reports, such as {A, B}, without F itself.
			if (measure == null)
			{
				return Collections.emptySet();
			}
			HashSet result = new HashSet();
			if (measure is IMokuFormula)
			{
				IMokuFormula formula = (IMokuFormula)measure;
				((AbstractCollection)result).addAll((Collection)formula.getReferencedPreExistingMeasures());
			}
			else
			{
				result.add((object)measure);
			}
			return (Set)result;
		}

		[LineNumberTable(new byte[] { 32, 112, 136, 102, 108, 109, 104 })]
		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/formula/IMokuFormula;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Set getReferencedFormulas()
		{
			// A plain measure or no measure gives an empty set. For a formula F that reports {G},
			// the result is {G, F}, so the formula itself is included.
			if (!(measure is IMokuFormula))
			{
				return Collections.emptySet();
			}
			HashSet result = new HashSet();
			IMokuFormula formula = (IMokuFormula)measure;
			((AbstractCollection)result).addAll((Collection)formula.getReferencedFormulas());
			result.add((object)formula);
			return (Set)result;
		}

		[LineNumberTable(94)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuUnitDefinition getUnitDefinition()
		{
			// Falls back to the shared default unit when no measure is set.
			return (IMokuUnitDefinition)((measure == null) ? ((object)MokuUnitDefinitionDefault.getInstance()) : ((object)measure.getUnitDefinition()));
		}

		// Makes the interface calls return the same objects as the typed getMember and
		// getPolyValue.
		[HideFromJava]
		IProviderQvCharacteristicMember IProviderQvFormulaCharacteristicMember.getMember()
		{
			return getMember();
		}

		[HideFromJava]
		object IPolyFormulaOperand.getPolyValue()
		{
			return getPolyValue();
		}
	}
}
