/*
 * Counter formula module with LONG values, whose dimension is the single exception aggregation
 * characteristic of its formula's data cell. Its root element is created once, in the constructor,
 * as a characteristic-member element that points back to the formula, and it cannot be replaced
 * later. A counter references no other measures or formulas. The interface-typed getters forward
 * to getDimension and getPolyInfoObject, so each interface sees the same result.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.measure.formula;
using dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element;
using dramevel.ip.bi.bics.poly.provider.qv;
using java.util;
using IKVM.Attributes;
using System.ComponentModel;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula.counter
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.measure.formula.counter.IMokuCounter" })]
	public class MokuCounter : AbstractMokuFormulaModule, IMokuCounter, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyCounter, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyMeasureRuntime, dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer
	{
		public MokuCounter(MokuFormula formulaContainer) : 
			base(formulaContainer)
		{
			// The created element is cast to MokuFormulaMeasure on the next line, so this element
			// type has to produce that class.
			this.rootElement = formulaContainer.createFormulaElement(QvFormula.FormulaElementType.CHARACTERISTIC_MEMBER);
			((dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element.MokuFormulaMeasure)this.rootElement).setMember(formulaContainer);
		}
		public virtual IMokuDimension getDimension()
		{
			// Only exactly one exception aggregation characteristic picks a dimension; zero or two
			// or more give null.
			if (this.formulaContainer.getDataCell().getExceptionAggregationCharacteristics().size() == 1)
			{
				return (IMokuDimension)this.formulaContainer.getDataCell().getExceptionAggregationCharacteristics().get(0);
			}
			return (IMokuDimension)null;
		}
		public override IPolyMeasureStructure getPolyInfoObject()
		{
			return this.getQueryView().getMeasureStructure();
		}
		public override PolyValueType getPolyValueType()
		{
			return PolyValueType.LONG;
		}
		public override bool isValid()
		{
			// The counter is valid when the query view's dimensions contain the dimension from
			// getDimension.
			return this.formulaContainer.getQueryView().getDimensions().contains(this.getDimension());
		}
		public override void setRootElement(IProviderQvFormulaElement element)
		{
			// The root element is fixed by the constructor, so replacing it is refused.
			throw new java.lang.UnsupportedOperationException();
		}
		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
		public override Set getReferencedPreExistingMeasures()
		{
			// Both reference sets are the immutable empty set, since a counter depends on no other
			// measures or formulas.
			return Collections.emptySet();
		}
		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/formula/IMokuFormula;>;")]
		public override Set getReferencedFormulas()
		{
			return Collections.emptySet();
		}
		// Returns "COUNTER:" as the default prefix.
		public override string getDefaultPrefix()
		{
			return MokuCounter.COUNTER_PREFIX;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getDimension", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;")]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public virtual IPolyDimension getPolyDimension()
		{
			return this.getDimension();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[NameSig("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject;")]
		public virtual IPolyInfoObject getPolyInfoObjectAsInfoObject()
		{
			return this.getPolyInfoObject();
		}
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable;")]
		public virtual IPolyDrillable getPolyInfoObjectAsDrillable()
		{
			return this.getPolyInfoObject();
		}
		[HideFromJava]
		IPolyDimension dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyCounter.getDimension()
		{
			return this.getPolyDimension();
		}
		[HideFromJava]
		IPolyDrillable dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember.getPolyInfoObject()
		{
			return this.getPolyInfoObjectAsDrillable();
		}
		[HideFromJava]
		IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject()
		{
			return this.getPolyInfoObjectAsInfoObject();
		}

		private const string COUNTER_PREFIX = "COUNTER:";
	}
}
