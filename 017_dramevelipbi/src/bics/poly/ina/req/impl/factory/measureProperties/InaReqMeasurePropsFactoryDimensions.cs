/*
 * Builds the JSON array of measure-property dimensions for a request, with one entry per
 * InaMeasurePropertyType value, all placed on the rows axis. The type is a one-constant enum, so
 * INSTANCE is its only object and callers reach newJson through it. valueOf accepts only the name
 * "INSTANCE".
 */
using System;
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.measureProperties
{
	using IJsonArray = dramevel.ip.bi.bics.json.api.IJsonArray;
	using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
	using InaMeasurePropertyType = dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaMeasurePropertyType;
	using InaReqJsonServiceFactory = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory;
	using InaRequestAxis = dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis;
	/// <summary>
	/// Description:
	/// --------------------------------------------
	/// The class is a helper class to produce a JSON array holding dimensions which will be displayed on
	/// the rows axis in Fast Navi.</summary>
	[IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/measureProperties/InaReqMeasurePropsFactoryDimensions;>;")]
	internal sealed class InaReqMeasurePropsFactoryDimensions : java.lang.Enum
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static InaReqMeasurePropsFactoryDimensions valueOf(string name)
		{
			return (InaReqMeasurePropsFactoryDimensions)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqMeasurePropsFactoryDimensions).TypeHandle), name);
		}

		public static InaReqMeasurePropsFactoryDimensions INSTANCE;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private InaReqMeasurePropsFactoryDimensions(string name, int ordinal) : base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}

		private static InaReqMeasurePropsFactoryDimensions[] enumValues;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IJsonObject newPropertyJs(string measureType)
		{
			IJsonObject iJsonObject = InaReqJsonServiceFactory.newJsonObject();
			IJsonArray iJsonArray = InaReqJsonServiceFactory.newJsonArray();
			iJsonArray.put(InaReqJsonServiceFactory.newJsonObject().put("Name", measureType));
			iJsonObject.put("Attributes", iJsonArray);
			iJsonObject.put("Axis", InaRequestAxis.ROWS.getKey());
			iJsonObject.put("Name", measureType);
			iJsonObject.put("NonEmpty", true);
			iJsonObject.put("SortOrder", 1);
			return iJsonObject;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IJsonArray newJson()
		{
			IJsonArray iJsonArray = InaReqJsonServiceFactory.newJsonArray();
			{
				InaMeasurePropertyType[] array;
				// Output order follows the order of InaMeasurePropertyType.values(), so three
				// property types give a three-element array in declaration order.
				foreach (InaMeasurePropertyType inaMeasurePropertyType in array = InaMeasurePropertyType.values())
				{
					iJsonArray.put(newPropertyJs(inaMeasurePropertyType.getKey()));
				}
			}
			return iJsonArray;
		}

		static InaReqMeasurePropsFactoryDimensions()
		{
			INSTANCE = new InaReqMeasurePropsFactoryDimensions("INSTANCE", 0);
			enumValues = new InaReqMeasurePropsFactoryDimensions[]
			{
				INSTANCE
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static InaReqMeasurePropsFactoryDimensions[] values()
		{
			// Hands out a copy so a caller writing into the returned array cannot change the array
			// the class keeps.
			return (InaReqMeasurePropsFactoryDimensions[])enumValues.Clone();
		}
	}

}
