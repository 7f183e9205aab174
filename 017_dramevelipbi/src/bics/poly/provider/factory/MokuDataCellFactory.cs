/*
 * Turns a raw backend value, its value exception and its measure into a result-set data cell,
 * wrapped with a currency unit when needed. The public newDataCell first builds a base cell. It
 * maps the value exception through a lazily built ordinal table to a branch. Normal and zero
 * values are validated by the value type, while null, overflow, undefined, unknown and the
 * remaining exceptions each yield a dedicated cell type. Formula-module measures are swapped for
 * real measures through the injected measure factory before use. When the given unit differs from
 * the measure's own unit, the cell is wrapped with a currency unit taken from a per-factory cache
 * keyed by the derived unit definition.
 */
namespace dramevel.ip.bi.bics.poly.provider.factory
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using dramevel.ip.bi.bics.poly.api.factory;
	using dramevel.ip.bi.bics.poly.api.query.member.measure;
	using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
	using dramevel.ip.bi.bics.poly.api.resultSet;
	using dramevel.ip.bi.bics.poly.api.types;
	using dramevel.ip.bi.bics.poly.provider.obj.measure;
	using dramevel.ip.bi.bics.poly.provider.obj.measure.formula;
	using dramevel.ip.bi.bics.poly.provider.obj.measure.unit;
	using dramevel.ip.bi.bics.poly.provider.rs.dataCell;
	using dramevel.ip.bi.bics.poly.provider.rs.dataCell.exception;
	using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value;
	using dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit;
	using dramevel.ip.bi.bics.poly.provider.type;
	using IKVM.Attributes;
	using java.lang;
	using java.util;

	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.factory.IPolyDataCellFactory" })]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyDataCellFactory<Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/IMokuRsDataCell;>;")]
	public class MokuDataCellFactory : Object, IPolyDataCellFactory
	{
		// Maps each derived unit definition to one currency unit, so equal definitions share a
		// single instance across cells. Lookups depend on the key's equals and hashCode.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/unit/MokuUnitDefinitionDerived;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/unit/MokuRsCurrencyUnit;>;")]
		private Map rsUnitCache;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMeasureFactory<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
		private IPolyMeasureFactory measureFactory;

		// Filled on first use by getValueExceptionSwitchMap; indexed by PolyValueException
		// ordinal, it holds the case number that newDataCellBase switches on.
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
		private static int[] valueExceptionSwitchMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IMokuRsDataCell newDataCellBase(PolyValueType valueType, PolyValueException valueException, object dataCellValue, IPolyMeasure measure, bool supportsPlanning, IPolyUnitDefinition unitDefinition)
		{
			int planning = (supportsPlanning ? 1 : 0);
			MokuValueType type = MokuValueType.of(valueType);
			// A formula module is not used as the measure directly; the measure factory supplies
			// the matching IMokuMeasure. Any other measure is cast, which fails if it is not an
			// IMokuMeasure.
			IMokuMeasure mokuMeasure = !(measure is IMokuFormulaModule) ? (IMokuMeasure)measure : (IMokuMeasure)measureFactory.getMeasure(measure);
			// Case numbers come from the switch map: 1 NORMAL, 2 NULL, 3 ZERO, 4 UNDEFINED, 5
			// OVERFLOW and 11 UNKNOWN. The other named exceptions (6 to 10) and any unset slot (0)
			// reach the default branch.
			switch (getValueExceptionSwitchMap()[valueException.ordinal()])
			{
			case 1:
			case 3:
				return newDataCell(type, dataCellValue, mokuMeasure, 1 == planning, unitDefinition);
			case 2:
				// For a planning-enabled DOUBLE, a null keeps its number: the value is converted
				// to Double and stored in a planning null cell. Any other type, or a non-planning
				// cell, gets a plain null cell without the value.
				if (1 == planning && type.Equals(MokuValueType.DOUBLE))
				{
					return new MokuRsDataCellDoublePlanningNull(((Double)type.convertIfNecessary(dataCellValue)).doubleValue(), mokuMeasure);
				}
				return new MokuRsDataCellNull(type.getBicsValueType(), mokuMeasure);
			case 5:
				return new MokuRsDataCellOverflow(type.getBicsValueType(), mokuMeasure);
			case 4:
				return new MokuRsDataCellUndefined(type.getBicsValueType(), mokuMeasure);
			case 11:
				// UNKNOWN throws only when the measure's query view is in debug mode; otherwise it
				// is treated the same as UNDEFINED.
				if (mokuMeasure.getQueryView().isDebugMode())
				{
					throw Throwable.__unmap(new IllegalStateException("Received an unknown value exception from the backend"));
				}
				return new MokuRsDataCellUndefined(type.getBicsValueType(), mokuMeasure);
			default:
			{
				// The remaining exceptions are translated into the provider's own exception type,
				// and its BICS counterpart is stored in the cell.
				MokuValueException mokuValueException = MokuValueException.of(valueException);
				return new MokuRsDataCellCustomException(type.getBicsValueType(), mokuMeasure, mokuValueException.getBicsValueException());
			}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
		internal static int[] getValueExceptionSwitchMap()
		{
			// Returns the table once built. Two threads arriving together may each build one, and
			// the last assignment wins with identical contents.
			int[] cached = valueExceptionSwitchMap;
			if (cached != null)
			{
				return cached;
			}
			// Sized to all enum constants so every ordinal has a slot; any slot left at 0 sends
			// that exception to the default branch.
			int[] switchMap = new int[PolyValueException.values().Length];
			// Each assignment is guarded on its own: if a named constant is missing at run time,
			// NoSuchFieldError skips just that entry and the rest are still filled.
			try
			{
				switchMap[PolyValueException.DIVISION_BY_ZERO.ordinal()] = 7;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[PolyValueException.ERROR.ordinal()] = 8;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[PolyValueException.NORMAL.ordinal()] = 1;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[PolyValueException.NOT_AUTHORIZED.ordinal()] = 9;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[PolyValueException.NO_AGGREGATION.ordinal()] = 10;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[PolyValueException.NO_PRESENTATION.ordinal()] = 6;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[PolyValueException.NULL.ordinal()] = 2;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[PolyValueException.OVERFLOW.ordinal()] = 5;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[PolyValueException.UNDEFINED.ordinal()] = 4;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[PolyValueException.UNKNOWN.ordinal()] = 11;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[PolyValueException.ZERO.ordinal()] = 3;
			}
			catch (NoSuchFieldError)
			{
			}
			return valueExceptionSwitchMap = switchMap;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IMokuRsDataCell newDataCell(MokuValueType valueType, object dataCellValue, IMokuMeasure measure, bool supportsPlanning, IPolyUnitDefinition unitDefinition)
		{
			int planning = (supportsPlanning ? 1 : 0);
			// The value type checks and converts the raw value while it creates the cell.
			return valueType.newValidatedDataCell(dataCellValue, measure, 1 == planning, unitDefinition);
		}

		[LineNumberTable(new byte[] { 159, 175, 8, 171, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMeasureFactory<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;)V")]
		public MokuDataCellFactory(IPolyMeasureFactory measureFactory)
		{
			// Starts empty for each factory instance; newDataCell adds entries, and nothing here
			// removes them.
			rsUnitCache = new HashMap();
			this.measureFactory = measureFactory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 133, 163, 111, 103, 130, 127, 12, 105, 124, 130, 115, 103, 104, 143 })]
		public virtual IMokuRsDataCell newDataCell(PolyValueType valueType, PolyValueException valueException, object dataCellValue, IPolyMeasure measure, bool supportsPlanning, IPolyUnitDefinition unitDefinition)
		{
			int planning = (supportsPlanning ? 1 : 0);
			IMokuRsDataCell dataCell = newDataCellBase(valueType, valueException, dataCellValue, measure, 1 == planning, unitDefinition);
			// Without a unit definition, the base cell is returned unwrapped.
			if (unitDefinition == null)
			{
				return dataCell;
			}
			// Resolves the measure the same way newDataCellBase did, so a formula module reaches
			// the measure factory twice per call.
			IMokuMeasure mokuMeasure = !(measure is IMokuFormulaModule) ? (IMokuMeasure)measure : (IMokuMeasure)measureFactory.getMeasure(measure);
			MokuUnitDefinitionDerived mokuUnitDefinitionDerived = MokuUnitDefinitionDerived.newInstance(unitDefinition, mokuMeasure);
			// No wrapping when the measure is an artificial result, or when the derived unit
			// equals the measure's own unit definition.
			if (mokuMeasure is MokuMeasureArtificalResult || mokuUnitDefinitionDerived.equals(mokuMeasure.getUnitDefinition()))
			{
				return dataCell;
			}
			// The first cell with a given derived definition creates and stores its currency unit;
			// later cells with an equal definition reuse it.
			MokuRsCurrencyUnit rsUnit = (MokuRsCurrencyUnit)rsUnitCache.get(mokuUnitDefinitionDerived);
			if (rsUnit == null)
			{
				rsUnit = new MokuRsCurrencyUnit(mokuUnitDefinitionDerived);
				rsUnitCache.put(mokuUnitDefinitionDerived, rsUnit);
			}
			return MokuDataCellWithUnitFactory.newDataCellWithUnit(dataCell, rsUnit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("newDataCell", "(Ldramevel.ip.bi.bics.poly.api.types.PolyValueType;Ldramevel.ip.bi.bics.poly.api.types.PolyValueException;Ljava.lang.Object;Ldramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure;ZLdramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition;)Ldramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual IPolyDataCell newPolyDataCell(PolyValueType polyValueType, PolyValueException polyValueException, object objectHandle, IPolyMeasure polyMeasure, bool flag, IPolyUnitDefinition polyUnitDefinition)
		{
			// Returns the same cell under the wider IPolyDataCell type, which is what the generic
			// interface expects.
			int planning = (flag ? 1 : 0);
			return newDataCell(polyValueType, polyValueException, objectHandle, polyMeasure, 1 == planning, polyUnitDefinition);
		}

		[HideFromJava]
		IPolyDataCell IPolyDataCellFactory.newDataCell(PolyValueType polyValueType, PolyValueException polyValueException, object objectHandle, IPolyMeasure polyMeasure, bool flag, IPolyUnitDefinition polyUnitDefinition)
		{
			return newPolyDataCell(polyValueType, polyValueException, objectHandle, polyMeasure, flag, polyUnitDefinition);
		}
	}
}
