/*
 * Wraps one row of an RFC result table that describes a currency or unit and exposes it through
 * the provider currency and unit element interfaces. The constructor selects the row, reads its
 * SID, rejects negative values and classifies the entry as currency or unit, with error and mixed
 * flags. Accessors that read columns re-select the row first, since reads go through the table's
 * current row. getUnits and getCurrencies hand out this object as a one-element array or a shared
 * empty array.
 */
using System;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset {
	public class ProviderRsCurrencyUnitInfo:java.lang.Object, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject, dramevel.ip.bi.@base.application.@base.IObjectExt, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement {
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void fxo()
		{
		}

		/// <summary>
		/// Shared zero-length array returned whenever the entry is not of the requested kind.
		/// </summary>
		private static dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement[] empty;
		
		static ProviderRsCurrencyUnitInfo() {
			dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsCurrencyUnitInfo.empty = new dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement[0];
		}
		
		internal ProviderRsCurrencyUnitInfo(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable cudimInfo, int cudimInfoIndex, string mixedText) {
			this.isError = false;
			this.isExotic = false;
			// One-element array holding this instance; each hand-out returns a clone, so callers
			// cannot replace its element.
			this.myself = new dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement[]{this};
			this.cudimInfo = cudimInfo;
			this.cudimInfoIndex = cudimInfoIndex;
			this.mixedText = mixedText;
			this.cudimInfo.setRow(cudimInfoIndex);
			this.sid = ((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)this.cudimInfo).getInt("SID");
			// A negative SID throws. 0 passes this check and ends in the final else, so it becomes
			// a mixed unit, as does 999999999.
			if (this.sid < 0) {
				throw new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidCudimid", new object[]{new java.lang.Integer(this.sid)});
			}
			// SID ranges decide the kind: apart from the listed single values, 1..999999998 is a
			// plain currency, 1000000000..2000000249 a plain unit; the listed single values mark
			// error or mixed entries, and anything else is treated as a mixed unit.
			if (this.sid > 0 && this.sid < 999999999 && this.sid != 999999997) {
				this.isCurrency = true;
			} else if (this.sid > 999999999 && this.sid < 2000000250 && this.sid != 1999999997) {
				this.isCurrency = false;
			} else if (this.sid == 999999997) {
				this.isCurrency = true;
				this.isError = true;
			} else if (this.sid == 2000000309) {
				this.isCurrency = false;
				this.isExotic = true;
			} else if (this.sid == 2000000308) {
				this.isCurrency = false;
				this.isExotic = true;
			} else if (this.sid == 1999999997) {
				this.isCurrency = false;
				this.isError = true;
			} else if (this.sid == 2000000301 || this.sid == 2000000302 || this.sid == 2000000306) {
				this.isCurrency = true;
				this.isExotic = true;
			} else if (this.sid == 2000000304 || this.sid == 2000000305) {
				this.isCurrency = false;
				this.isExotic = true;
			} else {
				this.isCurrency = false;
				this.isExotic = true;
			}
		}
		
		/// <summary>
		/// True only when the CURRFLAG column equals "B" exactly; a null value gives false.
		/// </summary>
		public virtual bool displayBeforeNumber() {
			this.cudimInfo.setRow(this.cudimInfoIndex);
			return "B".Equals(((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)this.cudimInfo).getString("CURRFLAG"));
		}
		
		public virtual bool isEmpty() {
			return false;
		}
		
		public virtual bool hasCurrency() {
			return this.isCurrency;
		}
		
		/// <summary>
		/// hasUnit is the negation of hasCurrency, so exactly one of getUnits and getCurrencies
		/// returns this instance and the other returns the shared empty array.
		/// </summary>
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement[] getUnits() {
			if (this.hasUnit()) {
				return (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement[])this.myself.Clone();
			}
			return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsCurrencyUnitInfo.empty;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement[] getCurrencies() {
			if (this.hasCurrency()) {
				return (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement[])this.myself.Clone();
			}
			return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsCurrencyUnitInfo.empty;
		}
		
		/// <summary>
		/// Error entries return "ERROR" without touching the table; otherwise this reads the
		/// CURRENCY column for currencies and the UNIT column for units.
		/// </summary>
		public virtual string getName() {
			if (this.isError) {
				return "ERROR";
			}
			this.cudimInfo.setRow(this.cudimInfoIndex);
			if (this.hasCurrency()) {
				return ((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)this.cudimInfo).getString("CURRENCY");
			}
			return ((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)this.cudimInfo).getString("UNIT");
		}
		
		/// <summary>
		/// Tried in order: error text, mixedText for mixed entries, then CURRTXT. When CURRTXT is
		/// null or empty, the UNIT column is used, even for a currency.
		/// </summary>
		public virtual string getText() {
			if (this.isError) {
				return "ERROR";
			}
			if (this.isMixedCurrency() || this.isMixedUnit()) {
				return this.mixedText;
			}
			this.cudimInfo.setRow(this.cudimInfoIndex);
			string localString;
			localString = ((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)this.cudimInfo).getString("CURRTXT");
			if (localString != null && localString.Length > 0) {
				return localString;
			}
			return ((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)this.cudimInfo).getString("UNIT");
		}
		
		public virtual int getId() {
			return this.sid;
		}
		
		/// <summary>
		/// Error entries never set isExotic, so they are never reported as mixed.
		/// </summary>
		public virtual bool isMixedCurrency() {
			if (this.hasCurrency() && this.isExotic) {
				return true;
			}
			return false;
		}
		
		public virtual bool isMixedUnit() {
			if (this.hasUnit() && this.isExotic) {
				return true;
			}
			return false;
		}
		
		public virtual int getPower() {
			return 1;
		}
		
		public virtual bool hasUnit() {
			return !this.isCurrency;
		}
		
		/// <summary>
		/// The hash is the SID, so entries with the same SID hash alike.
		/// </summary>
		public override int hashCode() {
			return this.sid;
		}
		
		public virtual bool hasAlternativeName() {
			return false;
		}
		
		public virtual string getAlternativeName() {
			return null;
		}
		
		/// <summary>
		/// The same reference gives true; otherwise the result is true only when obj is a
		/// ProviderRsCurrencyUnitMapRetriever whose own Equals accepts this instance.
		/// </summary>
		public override bool equals(object obj) {
			if (obj == (object)this) {
				return true;
			}
			return obj is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsCurrencyUnitMapRetriever && obj.Equals(this);
		}
		
		private bool isError;
		private bool isCurrency;
		private bool isExotic;
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement[] myself;
		/// <summary>
		/// Table shared by reference; cudimInfoIndex selects this entry's row before every read.
		/// </summary>
		private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable cudimInfo;
		private int cudimInfoIndex;
		/// <summary>
		/// Text that getText returns for mixed currencies and mixed units.
		/// </summary>
		private string mixedText;
		private int sid;
	}
}
