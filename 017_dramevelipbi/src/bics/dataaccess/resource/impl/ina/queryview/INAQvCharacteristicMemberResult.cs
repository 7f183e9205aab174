/*
 * Stands for the result or overall-result member of a characteristic in the query view. Each
 * instance ties one characteristic to one of the two nested Type values. The Type's enum name
 * becomes the member name, and isOverallResult is derived from it, while getType always reports
 * MemberType.RESULT with default aggregation. The typed value getters hold no data and return
 * fixed defaults of zero, false or null.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberResult"
	})]
	[Modifiers(Modifiers.Final)]
	public sealed partial class INAQvCharacteristicMemberResult : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberResult
	{
		// Holds the characteristic passed to the constructor; getInfoObject returns it through the
		// provider interface type.
		internal dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject;

		// Final and set once; it alone decides getName and isOverallResult.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type resultType;

		// Internal, so only this assembly creates these members. Neither argument is checked: a
		// null resultType makes getName fail and isOverallResult return false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			164,
			104,
			103,
			103
		})]
		internal INAQvCharacteristicMemberResult(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic characteristic, global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type resultType) : 
			base()
		{
			this.infoObject = characteristic;
			this.resultType = resultType;
		}

		// The name is the enum constant's name, e.g. an OVERALL_RESULT member is named
		// "OVERALL_RESULT".
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(29)]
		public string getName()
		{
			return this.resultType.name();
		}

		// No alternative name exists, which is why getAlternativeName returns null.
		public bool hasAlternativeName()
		{
			return false;
		}

		public string getAlternativeName()
		{
			return null;
		}

		// No text is supplied; callers showing a label have to use getName.
		public string getText()
		{
			return null;
		}

		// Returns RESULT for both Type values; isOverallResult is the only way to tell an overall
		// result apart.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(49)]
		public global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
		{
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT;
		}

		// Result members carry no numeric value, so each numeric getter returns zero.
		public int getInt()
		{
			return 0;
		}

		public long getLong()
		{
			return 0L;
		}

		// The float literal 0f widens to the double 0.0.
		public double getDouble()
		{
			return 0f;
		}

		// There is no date value, so null is returned; callers must handle null rather than a
		// default date.
		public global::java.util.Date getDate()
		{
			return null;
		}

		public long getTimeSpan()
		{
			return 0L;
		}

		public global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject getInfoObject()
		{
			return this.infoObject;
		}

		// Fixed for both Type values; no other aggregation is ever reported.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(84)]
		public global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType getAggregationType()
		{
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION;
		}

		// Reference comparison is enough because each Type constant is a single instance created
		// once in Type's static constructor. For example, a member built with Type.RESULT returns
		// false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(89)]
		public bool isOverallResult()
		{
			if (global::System.Object.ReferenceEquals(this.resultType, global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type.OVERALL_RESULT))
			{
				return true;
			}
			return false;
		}

		// No boolean value exists, so false is returned regardless of Type.
		public bool getBoolean()
		{
			return false;
		}

		// Internal enum of the two result kinds, visible only inside this assembly.
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvCharact" +
			"eristicMemberResult$Type;>;")]
		[SourceFile("INAQvCharacteristicMemberResult.java")]
		[Modifiers(Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		[InnerClass(null, Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal sealed class Type : global::java.lang.Enum
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type RESULT;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type OVERALL_RESULT;

			/// <summary>
			/// Ordered copy source for values(); it is never returned itself.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type[] enumValues;

			/// <summary>
			/// Private, so the static constructor creates the only two instances.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(13)]
			private Type(string name, int ordinal) : base(name, ordinal)
			{
				global::System.GC.KeepAlive(this);
			}

			/// <summary>
			/// RESULT gets ordinal 0 and OVERALL_RESULT gets ordinal 1.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				159,
				156,
				112,
				16
			})]
			static Type()
			{
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type.RESULT = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type("RESULT", 0);
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type.OVERALL_RESULT = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type("OVERALL_RESULT", 1);
				// Built after both fields are assigned, so the array holds the real constants and
				// not nulls.
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type.enumValues = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type[]
				{
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type.RESULT,
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type.OVERALL_RESULT
				};
			}

			/// <summary>
			/// Hands out a copy, so callers cannot reorder or replace entries in enumValues.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(1)]
			public static global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type[] values()
			{
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type[] source = global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type.enumValues;
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type[] copy = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type[source.Length];
				global::java.lang.System2.arraycopy(source, 0, copy, 0, source.Length);
				return copy;
			}

			/// <summary>
			/// Accepts only "RESULT" or "OVERALL_RESULT"; any other name makes
			/// java.lang.Enum.valueOf throw IllegalArgumentException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(1)]
			public static global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type valueOf(string name)
            {
                return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMemberResult.Type).TypeHandle), name);
            }
		}
	}
}
