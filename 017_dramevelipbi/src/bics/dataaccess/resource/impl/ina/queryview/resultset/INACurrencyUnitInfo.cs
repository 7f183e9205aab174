/*
 * Links a key-figure structure member to a semantic type string that says whether its values are
 * amounts (currency) or quantities (unit). isCurrency() and isUnit() compare that string with the
 * two constants, and setSemanticTypeFromCurrencyUnitType() can replace it from an integer code.
 * The key is the member's name, and no separate currency or unit characteristic is ever returned.
 */
using System;
using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset
{
	public class INACurrencyUnitInfo : global::java.lang.Object
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember inaStructureMember;

		/// <summary>
		/// Not final, unlike the member, because setSemanticTypeFromCurrencyUnitType() may
		/// overwrite it after construction.
		/// </summary>
		private global::System.String semanticType;

		public const global::System.String AMOUNT_SEMANTIC_TYPE = "AmountValue";

		public const global::System.String QUANTITY_SEMANTIC_TYPE = "QuantityValue";

		/// <summary>
		/// Returns the fixed marker "*" regardless of the member or the semantic type.
		/// </summary>
		public virtual global::System.String getMixedText()
		{
			return "*";
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)24)]
		public virtual bool isCurrency()
		{
			// Exact, case-sensitive comparison: "AmountValue" gives true, while "amountvalue" or
			// any other string gives false; isUnit() works the same way against "QuantityValue".
			return global::java.lang.String.instancehelper_equals((object)semanticType, (object)"AmountValue");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)28)]
		public virtual bool isUnit()
		{
			return global::java.lang.String.instancehelper_equals((object)semanticType, (object)"QuantityValue");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			160,
			104,
			103,
			103
		})]
		public INACurrencyUnitInfo(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructureMember inaStructureMember, global::System.String semanticType)
		{
			this.inaStructureMember = inaStructureMember;
			this.semanticType = semanticType;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic getCurrencyUnitCharacteristic()
		{
			return null;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember getKeyfigure()
		{
			return inaStructureMember;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)46)]
		public virtual global::System.String getKey()
		{
			return inaStructureMember.getName();
		}

		/// <summary>
		/// Maps code 1 to "AmountValue" and code 2 to "QuantityValue". Any other code, such as 0 or
		/// 3, leaves the current semantic type unchanged. Passing 1 therefore makes isCurrency()
		/// true and isUnit() false.
		/// </summary>
		protected internal virtual void setSemanticTypeFromCurrencyUnitType(int currencyUnitType)
		{
			if (currencyUnitType == 1)
			{
				semanticType = "AmountValue";
			}
			else if (currencyUnitType == 2)
			{
				semanticType = "QuantityValue";
			}
		}
	}
}
