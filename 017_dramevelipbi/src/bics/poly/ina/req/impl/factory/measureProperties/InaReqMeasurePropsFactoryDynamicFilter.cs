/*
 * Builds the dynamic filter JSON of a measure-properties request, selecting objects whose schema
 * name and object name equal those of the given query id. The class follows the Java enum pattern
 * with one constant, INSTANCE, created in the static constructor, and offers values and valueOf
 * lookups.
 */
using System;

using IJsonArray = dramevel.ip.bi.bics.json.api.IJsonArray;
using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
using InaCompareOperatorType = dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaCompareOperatorType;
using IInaQueryId = dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaQueryId;
using InaReqJsonServiceFactory = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.measureProperties
{
	internal sealed class InaReqMeasurePropsFactoryDynamicFilter : java.lang.Enum
	{
		/// <summary>
		/// Wraps one equality condition as {"MemberOperand": {AttributeName, Comparison, Value}},
		/// taking the comparison from the EQUAL operator type.
		/// </summary>
		private IJsonObject newMemberOperand(string pAttributeId, string pValue)
		{
			IJsonObject memberOperand = InaReqJsonServiceFactory.newJsonObject();
			IJsonObject member = InaReqJsonServiceFactory.newJsonObject();
			member.put("AttributeName", pAttributeId);
			member.put("Comparison", InaCompareOperatorType.EQUAL.getInaOperator());
			member.put("Value", pValue);
			memberOperand.put("MemberOperand", member);
			return memberOperand;
		}
		
		static InaReqMeasurePropsFactoryDynamicFilter()
		{
			// INSTANCE must be created before allValues is filled, or the array would hold null.
			INSTANCE = new InaReqMeasurePropsFactoryDynamicFilter("INSTANCE", 0);
			InaReqMeasurePropsFactoryDynamicFilter.allValues = new InaReqMeasurePropsFactoryDynamicFilter[] { InaReqMeasurePropsFactoryDynamicFilter.INSTANCE };
		}
		
		/// <summary>
		/// The result has a Selection holding an Operator with Code "And" and a SubSelections array
		/// of two member operands, schema name first and object name second, so both conditions
		/// must hold.
		/// </summary>
		public IJsonObject newJson(IInaQueryId pQueryId)
		{
			IJsonObject dynamicFilter = InaReqJsonServiceFactory.newJsonObject();
			IJsonObject selection = InaReqJsonServiceFactory.newJsonObject();
			IJsonObject @operator = InaReqJsonServiceFactory.newJsonObject();
			@operator.put("Code", "And");
			IJsonArray subSelections = InaReqJsonServiceFactory.newJsonArray();
			subSelections.put(this.newMemberOperand("SchemaName", pQueryId.getSchemaName()));
			subSelections.put(this.newMemberOperand("ObjectName", pQueryId.getQueryObjectName()));
			@operator.put("SubSelections", subSelections);
			selection.put("Operator", @operator);
			dynamicFilter.put("Selection", selection);
			return dynamicFilter;
		}
		
		/// <summary>
		/// Returns a copy, so callers who change the array cannot alter allValues.
		/// </summary>
		public static InaReqMeasurePropsFactoryDynamicFilter[] values()
		{
			InaReqMeasurePropsFactoryDynamicFilter[] source = InaReqMeasurePropsFactoryDynamicFilter.allValues;
			InaReqMeasurePropsFactoryDynamicFilter[] result = new InaReqMeasurePropsFactoryDynamicFilter[source.Length];
			java.lang.System2.arraycopy(source, 0, result, 0, source.Length);
			return result;
		}
		
		private InaReqMeasurePropsFactoryDynamicFilter(string name, int ordinal)
			: base(name, ordinal)
		{
			
			GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Resolves a constant by name through the Java enum lookup; "INSTANCE" is the only name
		/// defined here.
		/// </summary>
		public static InaReqMeasurePropsFactoryDynamicFilter valueOf(string name)
		{
			return (InaReqMeasurePropsFactoryDynamicFilter)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqMeasurePropsFactoryDynamicFilter).TypeHandle), name);
		}
		
		public static InaReqMeasurePropsFactoryDynamicFilter INSTANCE;
		
		private static InaReqMeasurePropsFactoryDynamicFilter[] allValues;
	}
}
