/*
 * Keeps a formula measure whose behaviour is delegated to whichever module is active: the custom
 * formula built at construction, or a counter created by switchToCounter. Value type, unit,
 * validity, references, stored id and text all read from that active module, so switching changes
 * what each of them reports. The unit field is shared by the currency, percent and unit-definition
 * methods, so setting one kind of unit replaces any other. When the data cell's exception
 * aggregation is a count, the value type and unit are overridden to the counter kind without
 * changing the active module.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.measure.formula.counter;
using dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom;
using dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element;
using dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell;
using dramevel.ip.bi.bics.poly.provider.obj.measure.unit;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula
{
	public partial class MokuFormula : AbstractMokuMeasureRuntime, IMokuFormula, IMokuFormulaBase, IProviderQvFormulaCustomUnitCurrencyPercentSupport
	{
		/// <summary>
		/// Read and written by the currency and percent setters, and filled from the root element's
		/// unit by getUnitDefinition when it is still of type NONE.
		/// </summary>
		private IMokuUnitDefinition unit;

		private readonly MokuDataCellForFormula dataCell;

		// The custom formula, kept while a counter is active so switchToFormula can return to it.
		private readonly MokuFormulaCustom sourceFormula;

		/// <summary>
		/// Either sourceFormula or a MokuCounter; the delegating methods all go through this field.
		/// </summary>
		private IMokuFormulaModule activeFormula;

		protected internal MokuFormula(IMokuQueryView qv)
			: base(qv)
		{
			this.unit = null;

			this.dataCell = new MokuDataCellForFormula(this);
			this.sourceFormula = new MokuFormulaCustom(this);
			// A new formula starts in custom-formula mode.
			this.activeFormula = sourceFormula;

			this.unit = MokuUnitDefinitionDefault.getInstance();
		}

		public override PolyValueType getPolyValueType()
		{
			// COUNT_ALL and COUNT_DISTINCT exception aggregation yield counts, so LONG is reported
			// whatever the active module would report.
			if (isExceptionAggregationCounter())
			{
				return PolyValueType.LONG;
			}

			return activeFormula.getPolyValueType();
		}

		private bool isExceptionAggregationCounter()
		{
			PolyExceptionAggregationType exceptionAggregationType = dataCell.getPolyExceptionAggregation();
			if (exceptionAggregationType == PolyExceptionAggregationType.COUNT_ALL || exceptionAggregationType == PolyExceptionAggregationType.COUNT_DISTINCT)
			{
				return true;
			}

			return false;
		}

		public virtual IMokuFormulaElement getRootElement()
		{
			return activeFormula.getRootElement();
		}

		private static PolyUnitPosition convertPrefixToPosition(bool isPrefix)
		{
			return isPrefix ? PolyUnitPosition.PREFIX : PolyUnitPosition.SUFFIX;
		}

		public virtual MokuDataCellForFormula getDataCell()
		{
			return dataCell;
		}

		public virtual IMokuFormulaElement createFormulaElement(QvFormula.FormulaElementType type)
		{
			// CHARACTERISTIC_MEMBER maps to a measure element and CHARACTERISTIC to a dimension
			// element; any type not listed here throws.
			if (type.Equals(QvFormula.FormulaElementType.CHARACTERISTIC_MEMBER))
			{
				return new MokuFormulaMeasure();
			}
			else if (type.Equals(QvFormula.FormulaElementType.CHARACTERISTIC))
			{
				return new MokuFormulaDimension();
			}
			else if (type.Equals(QvFormula.FormulaElementType.OPERATOR))
			{
				return new MokuFormulaOperator(getQueryView());
			}
			else if (type.Equals(QvFormula.FormulaElementType.NUMBER))
			{
				return new MokuFormulaConstant();
			}

			throw new UnsupportedOperationException();
		}

		public static IMokuFormula newInstance(IMokuQueryView qv)
		{
			// A measure structure with a hierarchy gets the MokuFormulaNode variant instead of a
			// plain formula.
			if (qv.getMeasureStructure().getHierarchy() != null)
			{
				return new MokuFormulaNode(qv);
			}

			return new MokuFormula(qv);
		}

		public virtual ValueType getValueType()
		{
			MokuValueType mokuValueType = MokuValueType.of(getPolyValueType());
			// Null when the poly value type has no MokuValueType mapping.
			return (mokuValueType != null) ? mokuValueType.getBicsValueType() : null;
		}

		public override IPolyMeasure getPolyMeasure()
		{
			return activeFormula;
		}

		public virtual void switchToCounter()
		{
			// Each call builds a fresh counter, so state held by a previous counter is dropped;
			// sourceFormula is untouched and switchToFormula returns to it.
			activeFormula = new MokuCounter(this);
		}

		public virtual void switchToFormula()
		{
			activeFormula = sourceFormula;
		}

		public virtual IMokuCounter getAsCounter()
		{
			if (activeFormula is MokuCounter)
			{
				return (IMokuCounter)activeFormula;
			}
			else
			{
				return null;
			}
		}

		public override IMokuUnitDefinition getUnitDefinition()
		{
			// The checks run in order: an active counter returns the stored unit, an
			// exception-aggregation count returns the shared counter unit without storing it, and
			// otherwise a NONE unit is replaced by the root element's unit.
			if (activeFormula is MokuCounter)
			{
				return unit;
			}
			else if (isExceptionAggregationCounter())
			{
				return MokuUnitDefinitionCounter.getInstance();
			}
			else if (unit.getType() == PolyUnitType.NONE && getRootElement() != null)
			{
				IMokuUnitDefinition rowUnitDef = getRootElement().getUnitDefinition();
				if (rowUnitDef != null)
				{
					// The root's unit is cached in the field, so later calls keep returning it
					// even if the root element changes, until a setter overwrites it.
					unit = rowUnitDef;
				}
			}

			return unit;
		}

		public override object getStoredObject()
		{
			// The stored object is the active module's id, so it differs between formula and
			// counter mode.
			return activeFormula.getId();
		}

		public virtual bool refresh()
		{
			return true;
		}

		public virtual void setValueType(ValueType valueType)
		{
		}

		public virtual void setCurrencyUnit(string currencyUnit, bool isPrefix)
		{
			if (currencyUnit == null)
			{
				unit = MokuUnitDefinitionDefault.getInstance();
			}
			else
			{
				// A non-null currency becomes a free-form unit placed before or after the value;
				// passing null resets to the default unit.
				unit = new MokuUnitDefinitionSimple(PolyUnitType.FREE_FORM, convertPrefixToPosition(isPrefix), currencyUnit, true);
			}
		}

		public virtual string getCurrencyUnit(bool isPrefix)
		{
			// The position must match: after setCurrencyUnit("EUR", true), getCurrencyUnit(true)
			// returns "EUR" but getCurrencyUnit(false) returns null.
			if (unit.getType() == PolyUnitType.FREE_FORM && convertPrefixToPosition(isPrefix) == unit.getPosition())
			{
				return unit.getText();
			}

			return null;
		}

		public virtual void setPercentFormatting(bool enablePercentFormatting)
		{
			// Turning percent formatting off resets to the default unit, which also clears any
			// currency set earlier.
			unit = (enablePercentFormatting) ?
				new MokuUnitDefinitionSimple(PolyUnitType.PERCENT, null, null, false) :
				MokuUnitDefinitionDefault.getInstance();
		}

		public virtual bool isPercentFormatting()
		{
			if (unit.getType() == PolyUnitType.PERCENT)
			{
				return true;
			}

			return false;
		}


		public virtual bool supportsCustomCurrencyUnitAndPercentFormatting()
		{
			return getQueryView().getStaticCapabilities().getFormulaCapabilities().supportsCustomCurrencyUnitAndPercentFormatting();
		}

		public override MemberType getType()
		{
			return MemberType.FORMULA;
		}

		public override MemberKeyType getKeyType()
		{
			return MemberKeyType.REGULAR_KEY;
		}

		public override bool isValid()
		{
			return activeFormula.isValid();
		}

		public virtual Set getReferencedPreExistingMeasures()
		{
			return activeFormula.getReferencedPreExistingMeasures();
		}

		public virtual Set getReferencedFormulas()
		{
			return activeFormula.getReferencedFormulas();
		}

		public virtual void setRootElement(IProviderQvFormulaElement element)
		{
			activeFormula.setRootElement(element);
		}

		public override string ToString()
		{
			return activeFormula.ToString();
		}

		protected internal override string getDefaultPrefix()
		{
			return activeFormula.getDefaultPrefix();
		}

		/// <summary>
		/// These explicit interface members forward to the public methods so that each interface
		/// gets its own declared return type.
		/// </summary>
		IProviderQvFormulaElement IProviderQvFormula.getRootElement()
		{
			return getRootElement();
		}

		IProviderQvFormulaElement IProviderQvFormula.createFormulaElement(QvFormula.FormulaElementType type)
		{
			return createFormulaElement(type);
		}

		IMokuDataCell IMokuMeasure.getDataCell()
		{
			return getDataCell();
		}

		/// <summary>
		/// Returns the same data cell as getDataCell.
		/// </summary>
		public override IMokuDataCell __n0d71e9d7e5d4f9cd50745a16()
		{
			return getDataCell();
		}

		/// <summary>
		/// Each interface's getPolyInfoObject is served by the one inherited getPolyInfoObject.
		/// </summary>
		IMokuDrillable IMokuFilterableMember.getPolyInfoObject()
		{
			return getPolyInfoObject();
		}

		IPolyInfoObject IPolyMember.getPolyInfoObject()
		{
			return getPolyInfoObject();
		}

		IPolyDrillable IPolyDrillableMember.getPolyInfoObject()
		{
			return getPolyInfoObject();
		}

		IPolyMeasureStructure IPolyMeasure.getPolyInfoObject()
		{
			return getPolyInfoObject();
		}
	}
}
