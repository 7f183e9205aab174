/*
 * Provides a read-only list view that converts each element of a wrapped list when it is read.
 * InaRuntimeMeasureList uses this view to turn runtime measures into INA measures, using settings
 * from its owning measure structure.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.@object;
using java.util;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
	/// <summary>
	/// No element is cached: every get calls newElement again, so repeated reads of one index
	/// return fresh objects. Because only get and size are overridden, the inherited AbstractList
	/// mutators throw UnsupportedOperationException.
	/// </summary>
	internal abstract class AbstractInaAdHocList : AbstractList
	{
		[global::IKVM.Attributes.Signature("Ljava/util/List<+TT1;>;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private List inputList;

		[global::IKVM.Attributes.Signature("(TT1;)TT2;")]
		public abstract object newElement(object p0);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<+TT1;>;)V")]
		public AbstractInaAdHocList(List list)
		{
			inputList = list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(I)TT2;")]
		public override object get(int index)
		{
			return newElement(inputList.get(index));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int size()
		{
			// The size always matches the wrapped list, so later changes to that list show through
			// this view.
			return inputList.size();
		}
	}

	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/ina/req/impl/object/AbstractInaAdHocList<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/IPolyMeasureRuntime;Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaMeasure;>;")]
	[global::IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.bics.poly.ina.req.impl.object.InaMeasureStructureDerived", "newRuntimeMeasures", "()Ljava.util.List;")]
	[global::IKVM.Attributes.SourceFile("InaMeasureStructureDerived.java")]
	internal sealed class InaRuntimeMeasureList : AbstractInaAdHocList
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IInaMeasure newElement(IPolyMeasureRuntime measure)
		{
			// Formulas are tested first, so a measure that implements both runtime interfaces
			// becomes a formula. Formulas receive their exception aggregation from the structure,
			// and restrictions receive the structure's INA capability.
			if (measure is IPolyFormulaRuntime)
			{
				IPolyFormulaRuntime formula = (IPolyFormulaRuntime)(object)measure;
				return InaDerivedMeasureFactory.newFormula(formula, measureStructure.getExceptionAggregation(formula));
			}
			if (measure is IPolyRestrictionRuntime)
			{
				IPolyRestrictionRuntime restriction = (IPolyRestrictionRuntime)(object)measure;
				return InaDerivedMeasureFactory.newRestriction(restriction, measureStructure.inaCapability);
			}
			// Any measure that is neither a formula nor a restriction is rejected.
			throw new java.lang.IllegalArgumentException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InaRuntimeMeasureList(InaMeasureStructureDerived structure, List list)
			: base(list)
		{
			measureStructure = structure;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object newElement(object element)
		{
			// The cast throws InvalidCastException if the wrapped list holds anything other than
			// IPolyMeasureRuntime.
			return newElement((IPolyMeasureRuntime)element);
		}

		/// <summary>
		/// Set by the constructor and read by newElement on every conversion.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal InaMeasureStructureDerived measureStructure;
	}
}
