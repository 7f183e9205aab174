/*
 * Builds the JSON object that names a planning data source in an INA request. The class is a
 * single-constant Java-style enum: the static initializer creates INSTANCE and the array that
 * values() copies. newJson takes a query id and copies its object name and schema name into a new
 * JSON object, adds the instance id only when there is one, and marks the type as Planning. The
 * object-typed newJson overload casts its argument and forwards to the typed one.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/InaReqFactoryDataSource;>;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplateObject<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaQueryId;>;")]
	[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateObject" })]
	public sealed class InaReqFactoryDataSource : global::java.lang.Enum, global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateObject
	{
		// Backing field for INSTANCE, set once by the static initializer.
		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource instance;
		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource INSTANCE
		{
			[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource.instance;
			}
		}

		// Master list of constants. values() hands out copies so callers cannot change it.
		[global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource[] valuesArray;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void bdz()
		{
			
		}

		[global::IKVM.Attributes.LineNumberTable(9)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private InaReqFactoryDataSource(string name, int ordinal) : base(name, ordinal)
		{
			
			GC.KeepAlive(this);
		}

		// INSTANCE is created before the array is built, because the array initializer reads the
		// INSTANCE property. Reversing the two lines would store null in the array.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 152, 48
		})]
		static InaReqFactoryDataSource()
		{
			instance = new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource("INSTANCE", 0);
			valuesArray = new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource[] { INSTANCE };
		}

		// Untyped entry point for callers that only see the generic template interface. Any
		// argument that is not an IInaQueryId fails the cast with an InvalidCastException.
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public object newJson(object queryId)
		{
			return this.newJson((global::dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaQueryId)queryId);
		}

		// Creates a new JSON object on every call, so callers may modify the result. ObjectName
		// and SchemaName are always written, InstanceId only when it is non-null, and Type always
		// holds the constant Planning.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 156, 102, 114, 114, 103, 102, 141,
			113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public global::dramevel.ip.bi.bics.json.api.IJsonObject newJson(global::dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaQueryId queryId)
		{
			global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.newJsonObject();
			jsonObject.put("ObjectName", queryId.getQueryObjectName());
			jsonObject.put("SchemaName", queryId.getSchemaName());
			string instancId = queryId.getInstancId();
			if (instancId != null)
			{
				jsonObject.put("InstanceId", instancId);
			}
			jsonObject.put("Type", "Planning");
			return jsonObject;
		}

		// Returns a copy of the one-element constant array, so changing the returned array leaves
		// later calls unaffected.
		[global::IKVM.Attributes.LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource[] values()
		{
			global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource[] array = global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource.valuesArray;
			global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource[] array2 = array;
			int start = 0;
			int length;
			global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource[] array3 = new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource[length = array2.Length];
			global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource[] result = array3;
			global::java.lang.System2.arraycopy(array, start, array3, 0, length);
			return result;
		}

		// Looks the constant up by its exact name through java.lang.Enum.valueOf. Only INSTANCE
		// matches, and any other name raises an IllegalArgumentException.
		[global::IKVM.Attributes.LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource valueOf(global::System.String name)
		{
			return (global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryDataSource).TypeHandle), name);
		}


		// Mirrors the single constant as a plain .NET enum value.
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum : int
		{
			INSTANCE
		}
	}
}
