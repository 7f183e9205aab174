/*
 * Classifies a unit definition, which subclasses supply through getUnit, as empty, percent,
 * currency, plain unit, mixed or free-form. It exposes the definition as a one-element array
 * through either getUnits or getCurrencies. The single MokuUnitElement stores no data of its own
 * and reads its name and position back through its owner. When the requested category does not
 * apply, callers get a shared empty array instead of null.
 */
namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit
{
    using java;
    using java.lang;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
	using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
	using dramevel.ip.bi.bics.poly.api.types;
	
	
	public abstract class AbstractMokuCurrencyUnit : Object, IProviderRsCurrencyUnit
	{
		public class MokuUnitElement : Object, IProviderRsCurrencyElement, IProviderRsUnitElement
		{
			internal readonly AbstractMokuCurrencyUnit owner;
			
			public virtual string getName()
			{
				// The name is the unit's text only for mixed or free-form units. A plain currency
				// or a plain unit gets an empty name.
				if (this.owner.isMixedUnit() || this.owner.isMixedCurrency() || this.owner.isFreeFormUnit())
				{
					return this.owner.getUnit().getText();
				}
				return "";
			}
			
			public virtual string getText()
			{
				return this.getName();
			}
			
			public virtual int getPower()
			{
				return 1;
			}
			
			/// <summary>
			/// Only a free-form unit positioned as PREFIX is displayed before the number. Every
			/// other unit is displayed after it.
			/// </summary>
			public virtual bool displayBeforeNumber()
			{
				if (!this.owner.isFreeFormUnit())
				{
					return false;
				}
				
				if (object.ReferenceEquals(this.owner.getUnit().getPosition(), PolyUnitPosition.PREFIX))
				{
					return true;
				}
				
				return false;
			}
			
			public MokuUnitElement(AbstractMokuCurrencyUnit amcu) : base()
			{
				this.owner = amcu;
			}
		}
		
		/// <summary>
		/// The same single-element array instance is handed to every caller of getUnits and
		/// getCurrencies.
		/// </summary>
		private readonly IProviderRsCurrencyElement[] unitAr;
		
		private readonly IProviderRsCurrencyElement[] emptyUnitAr;
		
		public virtual bool isPercent()
		{
			if (object.ReferenceEquals(this.getUnit().getType(), PolyUnitType.PERCENT))
			{
				return true;
			}
			
			return false;
		}
		
		public virtual bool isEmpty()
		{
			// A missing definition, type NONE and percent all count as empty. The null check comes
			// first, so isPercent is never reached with a null unit. Because percent counts as
			// empty, a percent unit has neither a currency nor a unit.
			if (this.getUnit() != null && !object.ReferenceEquals(this.getUnit().getType(), PolyUnitType.NONE) && !this.isPercent())
			{
				return false;
			}
			
			return true;
		}
		
		public virtual bool hasCurrency()
		{
			if (!this.isEmpty() && this.getUnit().isCurrency())
			{
				return true;
			}
			
			return false;
		}
		
		public virtual bool hasUnit()
		{
			// This is the complement of hasCurrency for non-empty definitions, so at most one of
			// the two is true.
			if (!this.isEmpty() && !this.getUnit().isCurrency())
			{
				return true;
			}
			
			return false;
		}
		
		private bool isFreeFormUnit()
		{
			if (object.ReferenceEquals(this.getUnit().getType(), PolyUnitType.FREE_FORM))
			{
				return true;
			}
			
			return false;
		}
		
		public virtual bool isMixedCurrency()
		{
			// MIXED alone is not enough: a MIXED currency definition makes isMixedCurrency true
			// and isMixedUnit false.
			if (object.ReferenceEquals(this.getUnit().getType(), PolyUnitType.MIXED) && this.hasCurrency())
			{
				return true;
			}
			
			return false;
		}
		
		public virtual bool isMixedUnit()
		{
			if (object.ReferenceEquals(this.getUnit().getType(), PolyUnitType.MIXED) && this.hasUnit())
			{
				return true;
			}
			
			return false;
		}
		
		public virtual IProviderRsUnitElement[] getUnits()
		{
			if (!this.hasUnit())
			{
				return this.emptyUnitAr;
			}
			
			return this.unitAr;
		}
		
		public virtual IProviderRsCurrencyElement[] getCurrencies()
		{
			if (!this.hasCurrency())
			{
				return this.emptyUnitAr;
			}
			
			return this.unitAr;
		}
		
		public override string ToString()
		{
			return ((Object)this.getUnit()).ToString();
		}
		
		/// <summary>
		/// Both arrays are built once per instance. The element keeps a reference to this owner and
		/// calls back into it later.
		/// </summary>
		public AbstractMokuCurrencyUnit() : base()
		{
			// field initialization 

			this.unitAr = new IProviderRsCurrencyElement[]
					{
						new AbstractMokuCurrencyUnit.MokuUnitElement(this)
					};

			this.emptyUnitAr = new IProviderRsCurrencyElement[0];
		}
		
		/// <summary>
		/// Every classification method calls this again, so results follow whatever it returns at
		/// that moment.
		/// </summary>
		public abstract IPolyUnitDefinition getUnit();
	}
}
