/*
 * Data cell for a formula measure that lets callers choose an exception aggregation and applies
 * the choice by switching the formula between counter and formula mode. The constructor reads the
 * query view's static capabilities once and builds the list of aggregation modes offered for
 * runtime measures, adding count distinct when counters are supported. The chosen mode is kept as
 * an internal type, with null meaning none, and the getters translate it back to the poly or the
 * data cell form. The plain aggregation mode it reports is always formula, whatever exception
 * aggregation is set.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.IMokuDataCellWithExceptionAggregation" })]
	public class MokuDataCellForFormula : AbstractMokuDataCell, IMokuDataCellWithExceptionAggregation, IMokuDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellBaseValueDetails, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellDetails, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellExceptionAggregationSupport
	{
		// Returned by both getExceptionAggregationCharacteristics and
		// getExceptionAggregationDimensions, so the two share one live list; it starts empty.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;>;")]
		private java.util.List contextDimensions;

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.List supportedExceptionAggregationModes;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool supportsCounters;

		// Current exception aggregation; null means none is set, and it changes only through
		// setExceptionAggregationMode.
		private dramevel.ip.bi.bics.poly.provider.type.MokuExceptionAggregationType aggregationType;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.provider.obj.measure.formula.MokuFormula formula;

		[LineNumberTable(new byte[]
		{
			159, 171, 104, 103, 107, 107, 113, 109, 108, 121,
			56, 168, 159, 1, 145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuDataCellForFormula(dramevel.ip.bi.bics.poly.provider.obj.measure.formula.MokuFormula formula) : base()
		{
			this.formula = formula;
			this.contextDimensions = new java.util.ArrayList();
			this.supportedExceptionAggregationModes = new java.util.ArrayList();
			// getQueryView comes from the base class, so it must already work once the base
			// constructor has finished.
			dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticExceptionAggregation exceptionAggregationCapabilities = this.getQueryView().getStaticCapabilities().getExceptionAggregationCapabilities();
			java.util.Set supportedExceptionAggregationTypes = exceptionAggregationCapabilities.getSupportedExceptionAggregationTypes(dramevel.ip.bi.bics.poly.api.types.PolyMeasureType.RuntimeMeasure, false);
			this.supportsCounters = exceptionAggregationCapabilities.supportsCounters();
			java.util.Iterator iterator = supportedExceptionAggregationTypes.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType exceptionAggregationType = (dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType)((java.lang.Object)iterator.next());
				// Each poly type is translated to its data cell mode through the internal
				// aggregation type, so the list is in the form callers pass back to
				// setExceptionAggregationMode.
				this.supportedExceptionAggregationModes.add(dramevel.ip.bi.bics.poly.provider.type.MokuExceptionAggregationType.of(exceptionAggregationType).getBicsType());
			}
			// Count distinct is added at most once: if the capabilities already list it, the
			// contains check leaves the list unchanged.
			if (this.supportsCounters && !this.supportedExceptionAggregationModes.contains(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.COUNT_DISTINCT))
			{
				this.supportedExceptionAggregationModes.add(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.COUNT_DISTINCT);
			}
		}

		[LineNumberTable(new byte[]
		{
			51, 107, 142
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType getPolyExceptionAggregation()
		{
			dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType result;
			// Returns null when no exception aggregation is set, otherwise the poly form of the
			// stored type.
			if (this.aggregationType == null)
			{
				result = null;
			}
			else
			{
				result = this.aggregationType.getPolyType();
			}
			return result;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;>;")]
		public virtual java.util.List getExceptionAggregationCharacteristics()
		{
			return this.contextDimensions;
		}

		public override IMokuMeasure getMeasure()
		{
			return this.formula;
		}

		[LineNumberTable(52)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool supportsExceptionAggregation()
		{
			// With the getMeasure shown here, this is true whenever the constructor received a
			// non-null formula, because the is test fails only on null.
			return this.getMeasure() is dramevel.ip.bi.bics.poly.provider.obj.measure.formula.MokuFormula;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		public virtual java.util.List getSupportedExceptionAggregationModes()
		{
			return this.supportedExceptionAggregationModes;
		}

		[LineNumberTable(new byte[]
		{
			12, 107, 144, 103, 108, 144, 108, 129, 108, 118,
			102, 101, 134, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setExceptionAggregationMode(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode exceptionAggregation)
		{
			if (!this.supportsExceptionAggregation())
			{
				throw new java.lang.UnsupportedOperationException("check for support using supportsExceptionAggregation()!");
			}
			dramevel.ip.bi.bics.poly.provider.type.MokuExceptionAggregationType mokuExceptionAggregationType = dramevel.ip.bi.bics.poly.provider.type.MokuExceptionAggregationType.of(exceptionAggregation);
			// A null mode passes this check, and a non-null mode that of cannot map is rejected
			// before anything changes.
			if (exceptionAggregation != null && mokuExceptionAggregationType == null)
			{
				throw new java.lang.UnsupportedOperationException("check for support using getSupportedExceptionAggregationModes()!");
			}
			// Setting the mode already in force does nothing, so the formula is not switched
			// again.
			bool unchanged = mokuExceptionAggregationType == this.aggregationType;
			if (!unchanged)
			{
				dramevel.ip.bi.bics.poly.provider.obj.measure.formula.MokuFormula mokuFormula = (dramevel.ip.bi.bics.poly.provider.obj.measure.formula.MokuFormula)this.getMeasure();
				// Counter mode is used only for count distinct on a connection with counter
				// support, and every other choice switches to formula mode; e.g. setting count
				// distinct with counters supported calls switchToCounter, and setting any other
				// mode afterwards calls switchToFormula.
				if (mokuExceptionAggregationType == dramevel.ip.bi.bics.poly.provider.type.MokuExceptionAggregationType.COUNT_DISTINCT && this.supportsCounters)
				{
					mokuFormula.switchToCounter();
				}
				else
				{
					mokuFormula.switchToFormula();
				}
				// Stored only after the formula has been switched, so a switch that throws leaves
				// the previous mode in place.
				this.aggregationType = mokuExceptionAggregationType;
			}
		}

		[LineNumberTable(new byte[]
		{
			33, 107, 130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getExceptionAggregationMode()
		{
			// Mirrors getPolyExceptionAggregation but returns the data cell form.
			bool noAggregation = this.aggregationType == null;
			dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode result;
			if (noAggregation)
			{
				result = null;
			}
			else
			{
				result = this.aggregationType.getBicsType();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(96)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getAggregationMode()
		{
			// Fixed as formula for this cell type; the exception aggregation is reported
			// separately by getExceptionAggregationMode.
			return dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.FORMULA;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>;")]
		public virtual java.util.List getExceptionAggregationDimensions()
		{
			return this.contextDimensions;
		}

		public override bool useDefaultDecimalPlaces()
		{
			return false;
		}

		// Explicit interface implementation that only forwards to the base class's
		// getStructureMember.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell.getStructureMember(dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure structure)
		{
			return base.getStructureMember(structure);
		}
	}
}
