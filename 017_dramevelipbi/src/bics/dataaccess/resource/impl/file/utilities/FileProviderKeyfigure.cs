/*
 * Describes a key figure for a file-based provider: its name and text, the fields its value and
 * its currency or unit are read from, and how it aggregates. addField registers fields by role
 * under the keys VALUE, CURRENCY and UNIT, and the getters and has-methods read the same map.
 * Decimal places, scaling, fixed currency and alternative name are constant answers, not stored
 * state.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using AggregationMode = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.relational;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigure",
		"dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails",
		"dramevel.ip.bi.base.application.base.IObject",
		"dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureAggregationSupport"
	})]
	public class FileProviderKeyfigure : Object, IKeyfigure, IKeyfigureDetails,
		global::dramevel.ip.bi.@base.application.@base.IObject, IKeyfigureAggregationSupport
	{
		// Maps a role string to its field. This class reads back only the VALUE, CURRENCY and UNIT
		// roles.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;")]
		private HashMap fields;


		// Starts as SUM and changes only through setAggregationMode.
		private AggregationMode aggregationMode;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string name;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string text;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			159, 168, 232, 54, 139, 235,
			73, 103, 103
		})]
		public FileProviderKeyfigure(string name, string text)
		{
			this.fields = new HashMap();
			this.aggregationMode = AggregationMode.SUM;
			this.name = name;
			this.text = text;
		}

		// Keeps the first field registered for a role. addField("VALUE", a) returns true; a later
		// addField("VALUE", b) returns false and a stays. A role mapped to null counts as free, so
		// it can still be filled.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			15, 113, 130, 110
		})]
		public virtual bool addField(string type, IField field)
		{
			if (fields.get(type) != null)
			{
				return false;
			}
			fields.put(type, field);
			return true;
		}

		public virtual void setAggregationMode(AggregationMode aggregationMode)
		{
			this.aggregationMode = aggregationMode;
		}

		public virtual string getName()
		{
			return this.name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(97)]
		public virtual bool hasCurrency()
		{
			if (this.fields.get("CURRENCY") != null)
			{
				return true;
			}
			return false;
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
			return this.text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(53)]
		public virtual IField getValueField()
		{
			return (IField) this.fields.get("VALUE");
		}

		// Prefers the currency field over the unit field. With only UNIT registered it returns the
		// unit field, and with neither it returns null.
		[LineNumberTable(new byte[] {
			24, 107, 150
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IField getCurrencyUnitField()
		{
			if (this.hasCurrency())
			{
				return (IField) this.fields.get("CURRENCY");
			}
			return (IField) this.fields.get("UNIT");
		}

		// Fixed default of two decimal places, whatever fields are registered. The scaling factor
		// below is likewise fixed at zero.
		public virtual int getDefaultDecimalPlaces()
		{
			return 2;
		}

		public virtual int getDefaultScalingFactor()
		{
			return 0;
		}

		public virtual string getFixCurrencyUnit()
		{
			return null;
		}

		[LineNumberTable(new byte[] {
			52, 117, 130, 117, 130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasCurrencyUnitField()
		{
			if (this.fields.get("CURRENCY") != null)
			{
				return true;
			}
			if (this.fields.get("UNIT") != null)
			{
				return true;
			}
			return false;
		}

		public virtual bool hasFixCurrencyUnit()
		{
			return false;
		}

		public virtual AggregationMode getAggregationMode()
		{
			return aggregationMode;
		}
	}
}
