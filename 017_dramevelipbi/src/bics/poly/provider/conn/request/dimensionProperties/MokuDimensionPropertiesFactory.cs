/*
 * A single-constant enum (INSTANCE) used as a stateless factory for drillable-properties maps.
 * newPropertiesForRsRequest takes a query view and maps its measure structure, when there is one,
 * and each of its dimensions to properties from MokuDrillableProperties.newInstanceForRs. The
 * static constructor creates INSTANCE with ordinal 0 and then the values array. values() returns a
 * copy of that array, and valueOf resolves a name through java.lang.Enum.valueOf.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuDimensionPropertiesFactory;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	sealed public class MokuDimensionPropertiesFactory : global::java.lang.Enum
	{
		/// <summary>
		/// The sole constant, created by the static constructor and returned by INSTANCE.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory instance;
		/// <summary>
		/// Backing array for values(); it is copied on each call, so callers cannot change it.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		static private global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory[] enumValues;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void fzi()
		{
		}

		public static global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory INSTANCE
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// Returns a HashMap keyed by drillable, so iteration order is not the insertion order. A
		/// null measure structure is skipped, and an empty dimension list then gives an empty map.
		/// If a dimension is equal to the measure structure as a key, its later put replaces the
		/// earlier entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;)Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuDrillableProperties;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 158, 103, 110, 103, 102, 142, 121, 48, 168 })]
		public global::java.util.Map newPropertiesForRsRequest(global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv)
		{
			global::java.util.List _list = qv.getDimensions();
			// The initial capacity is the dimension count plus one, leaving room for the measure
			// structure; four dimensions give a capacity of 5.
			global::java.util.HashMap _hashMap = new global::java.util.HashMap(_list.size() + 1);
			global::dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructure _iMokuMeasureStructure = qv.getMeasureStructure();
			if (_iMokuMeasureStructure != null)
			{
				_hashMap.put(_iMokuMeasureStructure, global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDrillableProperties.newInstanceForRs(_iMokuMeasureStructure));
			}
			global::java.util.Iterator _iterator = _list.iterator();
			while (_iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension _iMokuDimension = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)_iterator.next();
				_hashMap.put(_iMokuDimension, global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDrillableProperties.newInstanceForRs(_iMokuDimension));
			}
			return _hashMap;
		}

		/// <summary>
		/// Passes the name and ordinal to java.lang.Enum; it is private, so only the static
		/// constructor creates constants.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(12)]
		private MokuDimensionPropertiesFactory(string @string, int num)
			: base(@string, num)
		{
			global::System.GC.KeepAlive(this);
		}

		/// <summary>
		/// instance must be assigned first, because the array initializer reads it through
		/// INSTANCE; in the reverse order the array would hold null.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 155, 48 })]
		static MokuDimensionPropertiesFactory()
		{
			instance = new global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory("INSTANCE", 0);
			enumValues = new global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory[] { global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory.INSTANCE };
		}

		/// <summary>
		/// Copies the one-element array on every call, so changes made to the result do not reach
		/// enumValues.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory[] values()
		{
			global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory[] source = enumValues;
			global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory[] copy = new global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory[source.Length];
			global::java.lang.System2.arraycopy(source, 0, copy, 0, source.Length);
			return copy;
		}

		/// <summary>
		/// "INSTANCE" returns the singleton; java.lang.Enum.valueOf throws IllegalArgumentException
		/// for any other name and NullPointerException for null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory valueOf(string @string)
		{
			return (global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory).TypeHandle), @string);
		}

		/// <summary>
		/// Mirrors the Java constant by ordinal: INSTANCE = 0 matches the ordinal given in the
		/// static constructor.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			INSTANCE = 0
		}
	}
}
