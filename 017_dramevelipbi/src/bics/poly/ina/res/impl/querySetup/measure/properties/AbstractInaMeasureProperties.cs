/*
 * Stores the fixed descriptive values of a measure: semantic type, scaling factor, decimal places,
 * dimension type and internal id. All of them are set once in the constructor and only read after
 * that. Subclasses decide the value type and whether the measure is a currency or a percentage,
 * which InaMeasurePropertiesBoc derives from the stored semantic type and scaling factor.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;
using cli = System.Reflection.Emit;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.ina.res.api;
using dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention;
using dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties
{
	[Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasureProperties"})]
	public abstract class AbstractInaMeasureProperties : java.lang.Object, IInaMeasureProperties
	{
		public virtual string getSemanticType()
		{
			return semanticType;
		}
		
		public virtual int getScalingFactor()
		{
			return scalingFactor;
		}
		
		public virtual int getDecimalPlaces()
		{
			return decimalPlaces;
		}
		
		public virtual InaDimensionType getDimensionType()
		{
			return dimensionType;
		}
		
		public virtual string getInternalId()
		{
			return internalId;
		}
		
		[LineNumberTable(new byte[]{159, 160, 104, 103, 103, 103, 104, 104})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractInaMeasureProperties(string semanticType, int scalingFactor, int decimalPlaces, InaDimensionType dimensionType, string internalId)
			: base()
		{
			AbstractInaMeasureProperties _ = this;
			this.semanticType = semanticType;
			this.scalingFactor = scalingFactor;
			this.decimalPlaces = decimalPlaces;
			this.dimensionType = dimensionType;
			this.internalId = internalId;
		}
		
		// Abstract, so each subclass fixes its own value type. No value type is stored here.
		public abstract PolyValueType getValueType();
		
		public abstract bool isCurrency();
		
		public abstract bool isPercent();
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string semanticType;
		
		// Read by subclasses through getScalingFactor. InaMeasurePropertiesBoc treats the value -2
		// as marking a percentage.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int scalingFactor;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int decimalPlaces;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private InaDimensionType dimensionType;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string internalId;
	}
}
