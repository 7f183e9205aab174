/*
 * Turns an Ina query response JSON object into a collection of measure properties keyed by measure
 * name. The type is a single-constant Java-style enum, so its one shared INSTANCE serves as the
 * factory. newMeasureProperties reads the QueryDataCells array under Cube and returns null if that
 * array is null. Otherwise measuresToProperties converts each cell object with measureToProperties
 * into an InaMeasurePropertiesBw, stores it under the cell's Name, and the resulting HashMap is
 * wrapped in an InaMeasurePropertiesCollection. The static constructor builds both the instance
 * and the values array before any of these members are used.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties
{
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/querySetup/measure/properties/InaCubeMeasurePropertiesFactory" +
		";>;")]
	[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16433)]
	public sealed class InaCubeMeasurePropertiesFactory : global::java.lang.Enum
	{
		
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public enum __Enum
		{
			/// <summary>
			/// The only constant, with ordinal 0.
			/// </summary>
			INSTANCE,  		
		}
		
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 158, 48 })]
		static InaCubeMeasurePropertiesFactory()
		{
			// The name "INSTANCE" passed here is what Enum.valueOf matches against, so
			// valueOf("INSTANCE") returns this object.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory.s_instance = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory("INSTANCE", 0);
			// Holds the single constant. values hands out copies of this array and never the array
			// itself.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory.s_values = new global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory[] { global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory.INSTANCE };
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(15)]
		private InaCubeMeasurePropertiesFactory(string name, int ordinal) : base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}
		
		public static dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory INSTANCE
		{
			[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16409)]
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				// Every caller gets the same object created in the static constructor.
				return global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory.s_instance;
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 166, 108 })]
		private global::dramevel.ip.bi.bics.json.api.IJsonArray getMeasures(global::dramevel.ip.bi.bics.json.api.IJsonObject response)
		{
			// Reads the path Cube, then QueryDataCells. The result is what newMeasureProperties
			// tests for null.
			global::dramevel.ip.bi.bics.json.api.IJsonObject cube = response.getJSONObject("Cube");
			return cube.getJSONArray("QueryDataCells");
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(29)]
		private dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaMeasurePropertiesCollection createInaJsMeasurePropertiesCollection(global::dramevel.ip.bi.bics.json.api.IJsonArray measures)
		{
			// The map is built completely first and then passed to the collection's constructor.
			return new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaMeasurePropertiesCollection(this.measuresToProperties(measures));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 175, 103, 103, 103, 104, 109, 240, 61, 232, 
			69 })]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/json/api/IJsonArray;)Ljava/util/HashMap<Ljava/lang/String;Lcom/s" +
			"ap/ip/bi/bics/poly/ina/res/api/IInaMeasureProperties;>;")]
		private global::java.util.HashMap measuresToProperties(global::dramevel.ip.bi.bics.json.api.IJsonArray measures)
		{
			int count = measures.length();
			// The measure count is used as the initial capacity. For example, 3 cells create
			// HashMap(3).
			global::java.util.HashMap properties = new global::java.util.HashMap(count);
			for (int index = 0; index < count; index++)
			{
				global::dramevel.ip.bi.bics.json.api.IJsonObject measure = measures.getJSONObject(index);
				string name = measure.getString("Name");
				// HashMap.put replaces an existing key. If two cells are both named "X", the map
				// keeps one entry, built from the later cell.
				properties.put(name, this.measureToProperties(measure));
			}
			return properties;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 187, 119, 118, 113, 113 })]
		private dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasureProperties measureToProperties(global::dramevel.ip.bi.bics.json.api.IJsonObject measure)
		{
			// Only the first element of the member-reference array is used as the member name. Any
			// further references are ignored.
			string memberName = measure.getJSONArray(global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.DIMENSION_MEMBER_REFERENCES.getKey()).getString(0);
			// The integer code stored in the cell is mapped to a value type through
			// InaQueryDataCellValueType.of.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellValueType valueType = global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellValueType.of(measure.getInt(global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.CELL_VALUE_TYPE.getKey()));
			int scalingFactor = measure.getInt(global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.SCALING_FACTOR.getKey());
			int decimals = measure.getInt(global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.DECIMALS.getKey());
			// Every cell gets InaDimensionType.MEASURE. Only value type, scaling factor, decimals
			// and member name vary from cell to cell.
			return new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaMeasurePropertiesBw(valueType, scalingFactor, decimals, global::dramevel.ip.bi.bics.poly.ina.res.api.InaDimensionType.MEASURE, memberName);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 161, 104 })]
		public dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasurePropertiesCollection newMeasureProperties(dramevel.ip.bi.bics.json.api.IJsonObject response)
		{
			global::dramevel.ip.bi.bics.json.api.IJsonArray measures = this.getMeasures(response);
			// A null array gives a null result rather than an empty collection. An empty array
			// gives a collection built from an empty map.
			return measures != null ? this.createInaJsMeasurePropertiesCollection(measures) : null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory[] values()
		{
			dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory[] source = dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory.s_values;
			dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory[] sourceRef = source;
			int start = 0;
			int length;
			dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory[] copy = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory[length = sourceRef.Length];
			dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory[] result = copy;
			// Copies the array (one element here), so a caller that changes the returned array
			// leaves s_values untouched.
			java.lang.System2.arraycopy((object)source, start, (object)copy, 0, length);
			return result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory valueOf(string s)
		{
			// Looks the constant up by name through Enum.valueOf. A name other than "INSTANCE"
			// makes it throw IllegalArgumentException.
			return (global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory).TypeHandle), s);
		}
		
		/// <summary>
		/// The field behind the INSTANCE property, set once in the static constructor.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory s_instance;
		
		[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4122)]
		private static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties.InaCubeMeasurePropertiesFactory[] s_values;
	}
}
