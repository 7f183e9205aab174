/*
 * Gives a rank to each grid cell that holds a value, and tied cells share one integer result
 * object. compute gathers the usable cells into a reused list and sorts them with one static
 * DataCellComparator. It then walks the sorted list from its end, so the last cell in comparator
 * order gets rank 1. The olympic flag, fixed at construction, chooses between skipping ranks after
 * ties and dense ranking. Results are stored on each cell through setListCalculationValue rather
 * than returned.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IDetailValueCalculator"
	})]
	public class RankCalculator : BaseCalculator, IDetailValueCalculator
	{
		// Calling it runs the static initialization of the class first.
		public static void nt()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void staticInit()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			134,
			67,
			105,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public RankCalculator(IListCalculationValueFactory valueFactory, bool olympic) : base(valueFactory)
		{
			// Fixed for the instance's lifetime; true makes compute skip as many ranks as there
			// were extra tied cells.
			this.olympic = olympic;
		}

		[LineNumberTable(new byte[]
		{
			159,
			185,
			131,
			107,
			109,
			101,
			107,
			205,
			98,
			103,
			103,
			127,
			1,
			114,
			228,
			61,
			40,
			232,
			74,
			176,
			98,
			98,
			114,
			136,
			99,
			106,
			116,
			103,
			147,
			100,
			133,
			114,
			100,
			107,
			132,
			98,
			168,
			104,
			228,
			46,
			235,
			84
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void compute(IRsDataCellBase referenceDataCell, int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
		{
			// Created on first use and cleared on later calls, so it holds only this call's cells;
			// it still references them after compute returns.
			if (this.valuesList == null)
			{
				this.valuesList = new ArrayList(numberOfNotNullDataCells);
			}
			else
			{
				this.valuesList.clear();
				this.valuesList.ensureCapacity(numberOfNotNullDataCells);
			}
			int count = 0;
			for (int i = 0; i < rows; i++)
			{
				for (int j = 0; j < columns; j++)
				{
					// Cells that are null or whose value exception is NULL get no rank and keep
					// whatever list calculation value they had; count ends as the number
					// collected.
					if (dataCells[i][j] != null && (object)((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCells[i][j]).getValueException() != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL)
					{
						this.valuesList.add(dataCells[i][j]);
						count++;
					}
				}
			}
			Collections.sort(this.valuesList, RankCalculator.dataCellComparator);
			// rank is the current rank, and ties counts how many ties were seen since the last new
			// rank.
			int rank = 1;
			int ties = 0;
			ListCalculationValue listCalculationValue = this.valueFactory.createValue(ValueType.INTEGER, false);
			listCalculationValue.setValue(rank);
			IRsDataCellBase rsDataCellBase = null;
			// Example with comparator order A < B = C < D: D gets 1 and B gets 2. C equals B, so
			// ties becomes 1 and C shares B's object. A then gets 2+1+1 = 4 when olympic, or 3
			// when not.
			for (int k = count - 1; k >= 0; k--)
			{
				IRsDataCellBase rsDataCellBase2 = (IRsDataCellBase)this.valuesList.get(k);
				if (rsDataCellBase != null)
				{
					if (RankCalculator.dataCellComparator.compare(rsDataCellBase, rsDataCellBase2) == 0)
					{
						ties++;
					}
					else
					{
						// A fresh value object is made only when the rank changes, because every
						// tied cell points at the same object.
						listCalculationValue = this.valueFactory.createValue(ValueType.INTEGER, false);
						rank++;
						if (this.olympic)
						{
							rank += ties;
						}
						ties = 0;
						listCalculationValue.setValue(rank);
					}
				}
				rsDataCellBase2.setListCalculationValue(listCalculationValue);
				rsDataCellBase = rsDataCellBase2;
			}
		}

		public virtual bool requiresReferenceDataCell()
		{
			return false;
		}

		public virtual int getReferenceDataCellLevel()
		{
			return 0;
		}

		[Signature("Ljava/util/Comparator<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/IRsDataCellBase;>;")]
		private static Comparator dataCellComparator;

		[LineNumberTable(21)]
		static RankCalculator()
		{
			RankCalculator.dataCellComparator = new DataCellComparator();
		}

		// Forwards to BaseCalculator's field, so both classes see one factory.
		[HideFromReflection]
		protected internal IListCalculationValueFactory valueFactory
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

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool olympic;

		[Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/IRsDataCellBase;>;")]
		private ArrayList valuesList;
	}
}
