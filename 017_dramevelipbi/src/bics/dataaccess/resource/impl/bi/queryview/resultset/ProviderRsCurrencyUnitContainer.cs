/*
 * Holds currency/unit entries for a result set in a HashMap whose keys are the entries themselves.
 * Lookups set the SID of a single reused mapRetriever and pass it as the key. Info rows are stored
 * twice: in a side map, which the unit entries get a reference to, and in this map. Unit rows are
 * added only when no matching entry is already present. Id 0 always resolves to a shared empty
 * unit.
 */
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	[Signature("Ljava/util/HashMap<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsCurrencyUnit;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsCurrencyUnit;>;")]
	public class ProviderRsCurrencyUnitContainer : java.util.HashMap
	{
		/// <summary>
		/// Shared empty unit that get returns for id 0. It is created once, in the static
		/// constructor.
		/// </summary>
		private static ProviderRsCurrencyUnitEmpty emptyCurrencyUnit;
		[Signature("Ljava/util/HashMap<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/resultset/ProviderRsCurrencyUnitInfo;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/resultset/ProviderRsCurrencyUnitInfo;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.HashMap currencyUnitInfoContainer;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ProviderRsCurrencyUnitMapRetriever mapRetriever;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string mixedText;
		private const long serialVersionUID = 5962677969181213450L;
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void exg()
		{
		}
		[LineNumberTable(new byte[]
		{
			159, 177, 232, 52, 139, 235, 75, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderRsCurrencyUnitContainer(string mixedText)
		{
			this.currencyUnitInfoContainer = new java.util.HashMap();
			this.mapRetriever = new ProviderRsCurrencyUnitMapRetriever();
			this.mixedText = mixedText;
		}
		[LineNumberTable(new byte[]
		{
			21, 102, 110, 150, 150, 115, 142, 137, 
			231, 54, 232, 78, 134, 110, 118, 145, 
			121, 139, 231, 57, 232, 73
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void add(IRfcTable currencyUnit, IRfcTable cudimInfo)
		{
			// The tables are read by moving a row cursor, so firstRow has to come before the loop
			// and nextRow has to end each pass.
			cudimInfo.firstRow();
			checked
			{
				int infoCount = ((java.util.List)cudimInfo).size();
				for (int i = 0; i < infoCount; i++)
				{
					this.mapRetriever.setSid(((IRfcStructure)cudimInfo).getInt("SID"));
					// When two info rows share a SID, only the first one is kept and later
					// duplicates are skipped.
					if (!this.currencyUnitInfoContainer.containsKey(this.mapRetriever))
					{
						ProviderRsCurrencyUnitInfo.fxo();
						ProviderRsCurrencyUnitInfo providerRsCurrencyUnitInfo = new ProviderRsCurrencyUnitInfo(cudimInfo, i, this.mixedText);
						this.currencyUnitInfoContainer.put(providerRsCurrencyUnitInfo, providerRsCurrencyUnitInfo);
						this.put(providerRsCurrencyUnitInfo, providerRsCurrencyUnitInfo);
					}
					cudimInfo.nextRow();
				}
				currencyUnit.firstRow();
				int unitCount = ((java.util.List)currencyUnit).size();
				for (int j = 0; j < unitCount; j++)
				{
					this.mapRetriever.setSid(((IRfcStructure)currencyUnit).getInt("ID"));
					// This check is against this map, which by now also holds the info entries
					// added above.
					if (!this.containsKey(this.mapRetriever))
					{
						ProviderRsCurrencyUnit providerRsCurrencyUnit = new ProviderRsCurrencyUnit(currencyUnit.getTableRow(), this.currencyUnitInfoContainer, this.mapRetriever);
						this.put(providerRsCurrencyUnit, providerRsCurrencyUnit);
					}
					currencyUnit.nextRow();
				}
			}
		}
		[LineNumberTable(new byte[]
		{
			159, 183, 107, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void clear()
		{
			this.currencyUnitInfoContainer.clear();
			base.clear();
		}
		[LineNumberTable(new byte[]
		{
			3, 102, 198, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderRsCurrencyUnit get(int cudimid)
		{
			// Id 0 returns the shared empty unit without a lookup. Any other id that is not stored
			// returns null.
			if (cudimid == 0)
			{
				return ProviderRsCurrencyUnitContainer.emptyCurrencyUnit;
			}
			this.mapRetriever.setSid(cudimid);
			return (IProviderRsCurrencyUnit)this.get((object)this.mapRetriever);
		}
		[LineNumberTable(20)]
		static ProviderRsCurrencyUnitContainer()
		{
			ProviderRsCurrencyUnitEmpty.gbm();
			ProviderRsCurrencyUnitContainer.emptyCurrencyUnit = new ProviderRsCurrencyUnitEmpty();
		}
		[LineNumberTable(104)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object clone()
		{
			return base.Clone();
		}
	}
}
