/*
 * Builds the currency and unit description of a result set from an RFC structure. Each row of its
 * CUDIM table is looked up by SID in a shared map of currency/unit infos, wrapped with the row's
 * EXP value, and sorted into either the currency or the unit list. The mixed flags turn true if
 * any contributing info is mixed. The structure's ID field is the object's identity, used for both
 * id and hash code, and equals defers to retriever objects.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	using ArrayList = java.util.ArrayList;
	using IRfcStructure = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure;
	using IRfcTable = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable;
	using IProviderRsCurrencyElement = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement;
	using IProviderRsCurrencyUnit = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit;
	using IProviderRsUnitElement = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement;
	using IBIProviderObject = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject;
	using IObject = dramevel.ip.bi.@base.application.@base.IObject;
	using IObjectExt = dramevel.ip.bi.@base.application.@base.IObjectExt;
	using Map = java.util.Map;

	public class ProviderRsCurrencyUnit : IBIProviderObject, IProviderRsCurrencyUnit
	{
		internal bool mixedCurrency;
		internal bool mixedUnit;
		internal IProviderRsCurrencyElement[] currencies;
		internal IProviderRsUnitElement[] units;
		/// <summary>
		/// Read from the structure's ID after the rows are processed; returned by getCudimId, getId
		/// and hashCode.
		/// </summary>
		internal int cudimid;

		internal virtual int getCudimId()
		{
			return this.cudimid;
		}

		internal ProviderRsCurrencyUnit(IRfcStructure resultSet, Map currenciesAndUnits, ProviderRsCurrencyUnitMapRetriever retriever)
		{
			this.mixedCurrency = false;
			this.mixedUnit = false;
			IRfcTable rfcCudims = resultSet.getTable("CUDIM");
			int numberOfCudims = rfcCudims.size();
			ArrayList currenciesVector = new ArrayList(numberOfCudims);
			ArrayList unitsVector = new ArrayList(numberOfCudims);
			// The table cursor must start at the first row; nextRow at the end of each pass moves
			// it on, so each of the numberOfCudims rows is read once.
			rfcCudims.firstRow();
			for (int i = 0; i < numberOfCudims; i++)
			{
				retriever.setSid(rfcCudims.getInt("SID"));
				// The one retriever is reused as lookup key with its SID reset per row; the map
				// needs an info for every SID in the table, because info is dereferenced without a
				// check.
				ProviderRsCurrencyUnitInfo info = (ProviderRsCurrencyUnitInfo)currenciesAndUnits.get(retriever);
				ProviderRsCurrencyUnitElement element = new ProviderRsCurrencyUnitElement(info, rfcCudims.getInt("EXP"));
				// Each element lands in exactly one list: currencies when the info has a currency,
				// otherwise units. Example: infos currency, unit, currency give two currencies and
				// one unit.
				if (info.hasCurrency())
				{
					currenciesVector.add(element);
					// Once any currency info is mixed the flag stays true; a later non-mixed info
					// cannot reset it. The unit flag below works the same way.
					if (!this.mixedCurrency)
					{
						this.mixedCurrency = info.isMixedCurrency();
					}
				}
				else
				{
					unitsVector.add(element);
					if (!this.mixedUnit)
					{
						this.mixedUnit = info.isMixedUnit();
					}
				}
				rfcCudims.nextRow();
			}
			// The zero-length arrays only give the element type; toArray returns a right-sized
			// array, so an empty table yields empty arrays rather than null.
			this.currencies = (IProviderRsCurrencyElement[])currenciesVector.toArray(new IProviderRsCurrencyElement[0]);
			this.units = (IProviderRsUnitElement[])unitsVector.toArray(new IProviderRsUnitElement[0]);
			this.cudimid = resultSet.getInt("ID");
		}

		public virtual bool isEmpty()
		{
			// Returns false even when both arrays are empty.
			return false;
		}

		public virtual bool hasCurrency()
		{
			if (currencies.Length > 0)
			{
				return true;
			}
			return false;
		}

		public virtual bool hasUnit()
		{
			if (units.Length > 0)
			{
				return true;
			}
			return false;
		}

		public virtual bool isMixedCurrency()
		{
			return this.mixedCurrency;
		}

		public virtual bool isMixedUnit()
		{
			return this.mixedUnit;
		}

		public virtual IProviderRsUnitElement[] getUnits()
		{
			// Returns a shallow copy, so callers cannot replace entries of the internal array.
			return (IProviderRsUnitElement[])this.units.Clone();
		}

		public virtual IProviderRsCurrencyElement[] getCurrencies()
		{
			return (IProviderRsCurrencyElement[])this.currencies.Clone();
		}

		public virtual int hashCode()
		{
			return cudimid;
		}


		public virtual int getId()
		{
			return cudimid;
		}


		public virtual string getName()
		{
			return null;
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}


		public virtual string getAlternativeName()
		{
			return null;
		}


		public virtual string getText()
		{
			return null;
		}


		/// <summary>
		/// Equal to itself; any other object must be a ProviderRsCurrencyUnitMapRetriever, and that
		/// retriever's Equals with this object decides the result.
		/// </summary>
		public bool equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			if (!(obj is ProviderRsCurrencyUnitMapRetriever))
			{
				return false;
			}
			return obj.Equals(this);
		}
	}

}
