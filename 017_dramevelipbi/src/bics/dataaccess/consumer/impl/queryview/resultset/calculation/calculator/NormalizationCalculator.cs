using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
	/// <summary>
	/// Detail-value calculator that always asks for a reference data cell at a fixed level chosen
	/// at construction.
	/// </summary>
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IDetailValueCalculator"
	})]
	public class NormalizationCalculator : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.BaseCalculator, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IDetailValueCalculator
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int referenceCellLevel;

		// Re-exposes the base class field under the same name so callers typed on this class reach
		// the factory held by BaseCalculator.
		[HideFromReflection]
		protected internal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory valueFactory
		{
			[HideFromJava]
			get
			{
				return base.valueFactory;
			}
			[HideFromJava]
			set
			{
				base.valueFactory = value;
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 165, 105, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NormalizationCalculator(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory valueFactory, int level) : base(valueFactory)
		{
			this.referenceCellLevel = level;
		}

		// Always true, so callers must supply a reference cell before calculating.
		public virtual bool requiresReferenceDataCell()
		{
			return true;
		}

		// Returns the constructor's level unchanged; no range is checked here.
		public virtual int getReferenceDataCellLevel()
		{
			return this.referenceCellLevel;
		}
	}
}
