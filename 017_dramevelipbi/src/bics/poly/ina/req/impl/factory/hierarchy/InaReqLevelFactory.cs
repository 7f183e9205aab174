/*
 * Builds the JSON request that asks a server for the levels of one hierarchy. The request is
 * written by one shared enum instance. The public newJson writes the optional client info, then
 * puts the level body under the request type's key. The private newJson fills that body. Its data
 * source is a fixed view object. Its definition holds the read mode, result-set features,
 * dimensions, and a dynamic filter from newDynamicFilter. That filter ANDs three conditions: the
 * hierarchy id, the tenant as schema, and the query name. The helper methods share no state, so
 * every call builds fresh objects.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.hierarchy
{
	using IKVM.Attributes;
	using java;
	using java.lang;
	using dramevel.ip.bi.bics.poly.ina.req.impl.factory;
	using dramevel.ip.bi.bics.poly.ina.req.impl.api;
	using dramevel.ip.bi.bics.json.api;
	using dramevel.ip.bi.bics.poly.ina.req.impl.service;
	using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
	using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;
	using dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;

	[Implements(new string[] {"dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqRootFactory"})]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/hierarchy/InaReqLevelFactory;>;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqRootFactory;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Enum)]
	public sealed class InaReqLevelFactory : java.lang.Enum, IInaReqRootFactory, IInaReqTemplateObject, IInaReqTemplate, IInaReqTemplateBase
	{
		[System.Serializable]
		[HideFromJava]
		public enum __Enum
		{
			/// <summary>
			/// The only constant; its ordinal 0 matches the one passed to the private constructor
			/// in the static initializer.
			/// </summary>
			INSTANCE = 0
		}

		// Set once by the static initializer and returned by INSTANCE.
		internal static InaReqLevelFactory instance;

		// The backing array for values(); it is never handed out directly.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaReqLevelFactory[] allValues;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureInitialized()
		{
		}

		public static InaReqLevelFactory INSTANCE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return instance;
			}
		}

		// Entry point for an extended request. The client info block is skipped when
		// getClientInfo() returns null.
		[LineNumberTable(new byte[] {159, 174, 134, 107, 156, 159, 4})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IJsonObject newJson(IInaRequestExtended request)
		{
			IJsonObject jSONObject = InaReqJsonServiceFactory.newJsonObject();
			if (request.getClientInfo() != null)
			{
				jSONObject.put("ClientInfo", InaReqFactoryClientInfo.INSTANCE.newJson(request.getClientInfo()));
			}
			// newLayout() is cast at run time to IInaLevelRequest, so a layout of any other type
			// throws InvalidCastException here. The overload chosen is the private one, because
			// the argument's static type is IInaLevelRequest.
			jSONObject.put(request.getRequestType().getKey(), newJson((IInaLevelRequest)(object)request.newLayout()));
			return jSONObject;
		}

		[LineNumberTable(new byte[] {159, 185, 134, 134, 118, 127, 3, 120, 188, 119, 124, 210})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject newJson(IInaLevelRequest request)
		{
			IJsonObject jSONObject = InaReqJsonServiceFactory.newJsonObject();
			IJsonObject jSONObject2 = InaReqJsonServiceFactory.newJsonObject();
			// The read mode is always the fixed value "BookedAndSpaceAndState"; nothing in the
			// request changes it.
			jSONObject2.put(InaConventionsReadMode.getInstance().getJsonName(), "BookedAndSpaceAndState");
			// The same capabilities object feeds both the result-set feature block here and the
			// separate "Capabilities" entry written further down.
			jSONObject2.put(InaConventionsDefinition.RESULT_SET_FEATURE_REQUEST.getJsonName(), InaReqFactoryFeature.INSTANCE.newJson(request.getCapabilities(), null));
			jSONObject2.put(InaConventionsDynamicFilter.getInstance().getJsonName(), newDynamicFilter(request));
			// The request is also cast to IInaLayout, so it must implement both interfaces.
			jSONObject2.put(InaConventionsDimensions.getInstance().getJsonName(), InaReqFactoryDimensions.INSTANCE.newJson((IInaLayout)request));
			jSONObject.put(InaConventionsDataSource.getInstance().getJsonName(), newDataSourceJson());
			jSONObject.put("Capabilities", InaReqFactoryCapabilities.INSTANCE.newJson(request.getCapabilities()));
			jSONObject.put(InaConventionsDefinition.getInstance().getJsonName(), jSONObject2);

			return jSONObject;
		}

		// Produces {Selection: {Operator: {Code: "And", SubSelections: [...]}}}. For example,
		// hierarchy id "H1", tenant "T", and query "Q" give three sub-selections: a set operand on
		// field "KeyName" equal to "H1", a member operand SchemaName = "T", and a member operand
		// ObjectName = "Q".
		[LineNumberTable(new byte[]
		{
			23, 166, 134, 134, 134, 135, 135, 148, 116, 146,
			125, 120, 152, 109, 145, 141, 141
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject newDynamicFilter(IInaLevelRequest request)
		{
			IJsonObject jSONObject = InaReqJsonServiceFactory.newJsonObject();
			IJsonObject jSONObject2 = InaReqJsonServiceFactory.newJsonObject();
			IJsonObject j2 = InaReqJsonServiceFactory.newJsonObject();
			IJsonArray jSONArray = InaReqJsonServiceFactory.newJsonArray();
			IJsonObject j = InaReqJsonServiceFactory.newJsonObject();
			IJsonArray jSONArray2 = InaReqJsonServiceFactory.newJsonArray();
			// The element list holds exactly one equality element, built from the hierarchy id.
			jSONArray2.put(createOperandElement(request.getHierarchyId()));
			j.put(InaConventionsElements.getInstance().getJsonName(), jSONArray2);
			j.put("FieldName", "KeyName");
			// The set operand is wrapped in its own object, keyed by the set-operand convention
			// name, so that it sits in the array beside the two member operands.
			jSONArray.put(InaReqJsonServiceFactory.newJsonObject().put(InaConventionsSetOperand.getInstance().getJsonName(), j));
			jSONArray.put(createMemberOperand("SchemaName", request.getTenant()));
			jSONArray.put(createMemberOperand("ObjectName", request.getQueryName()));
			j2.put("SubSelections", jSONArray);
			j2.put("Code", "And");
			jSONObject2.put("Operator", j2);
			jSONObject.put("Selection", jSONObject2);
			return jSONObject;
		}

		// Builds the data source object. It is the same for every request: a view with a fixed
		// object name and an empty schema name.
		[LineNumberTable(new byte[] {13, 134, 113, 113, 145})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject newDataSourceJson()
		{
			IJsonObject iJsonObject = InaReqJsonServiceFactory.newJsonObject();
			iJsonObject.put("Type", "View");
			iJsonObject.put("ObjectName", "$$HierarchyLevels$$");
			iJsonObject.put("SchemaName", "");
			return iJsonObject;
		}

		// Builds one element that compares with the EQUAL operator and treats Low as a literal
		// value, not as a reference.
		[LineNumberTable(new byte[] {56, 134, 118, 109, 145})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject createOperandElement(string value)
		{
			IJsonObject iJsonObject = InaReqJsonServiceFactory.newJsonObject();
			iJsonObject.put("Comparison", InaCompareOperatorType.EQUAL.getInaOperator());
			iJsonObject.put("Low", value);
			iJsonObject.put("LowIs", "Value");
			return iJsonObject;
		}

		// Wraps an attribute/value equality in a "MemberOperand" object, for example
		// {MemberOperand: {AttributeName: "SchemaName", Comparison: EQUAL, Value: tenant}}.
		[LineNumberTable(new byte[] {66, 134, 134, 109, 118, 141, 141})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonObject createMemberOperand(string key, string value)
		{
			IJsonObject iJsonObject = InaReqJsonServiceFactory.newJsonObject();
			IJsonObject iJsonObject2 = InaReqJsonServiceFactory.newJsonObject();
			iJsonObject2.put("AttributeName", key);
			iJsonObject2.put("Comparison", InaCompareOperatorType.EQUAL.getInaOperator());
			iJsonObject2.put("Value", value);
			iJsonObject.put("MemberOperand", iJsonObject2);
			return iJsonObject;
		}

		[LineNumberTable(27)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private)]
		private InaReqLevelFactory(string name, int ordinal)
			: base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}

		// Returns a clone, so a caller that writes into the result cannot change the shared
		// allValues array.
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InaReqLevelFactory[] values()
		{
			InaReqLevelFactory[] array = InaReqLevelFactory.allValues;
			InaReqLevelFactory[] array2 = (InaReqLevelFactory[])array.Clone();
			return array2;
		}

		// Delegates to the Java enum lookup by name. "INSTANCE" is the only name that resolves.
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InaReqLevelFactory valueOf(string s)
		{
			return (InaReqLevelFactory)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqLevelFactory).TypeHandle), s);
		}

		// Untyped entry point for callers that hold this object only through its generic
		// interface. An argument that is not an IInaRequestExtended throws InvalidCastException at
		// the cast.
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Synchronized | Modifiers.Bridge)]
		public object newJson(object o)
		{
			return newJson((IInaRequestExtended)o);
		}

		[LineNumberTable(new byte[] {159, 170, 48})]
		static InaReqLevelFactory()
		{
			// The instance must be assigned before the next line. allValues reads it through the
			// INSTANCE property, so reversing the two lines would store null in the array.
			instance = new InaReqLevelFactory("INSTANCE", 0);
			allValues = new InaReqLevelFactory[1] { INSTANCE };
		}
	}
}
