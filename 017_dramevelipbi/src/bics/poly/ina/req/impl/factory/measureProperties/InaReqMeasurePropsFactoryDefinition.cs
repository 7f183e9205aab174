using System;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.measureProperties
{

	using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
	using IInaQueryId = dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaQueryId;
	using InaConventionsDefinition = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition;
	using InaConventionsDimensions = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDimensions;
	using InaConventionsReadMode = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsReadMode;
	using InaReqFactoryFeature = dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryFeature;
	using InaReqJsonServiceFactory = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory;
	using InaRequestCapabilities = dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestCapabilities;

	/// <summary>
	/// INTERNAL - DO NOT DELETE.
	/// 
	/// Creates the request object that is used to get the properties of a
	/// measure.
	/// 
	/// It is a singleton.
	/// 
	/// </summary>
	internal sealed class InaReqMeasurePropsFactoryDefinition : java.lang.Enum
	{
		/// 
		/// <summary>
		/// The single object used for this singleton.
		/// </summary>
		public static readonly InaReqMeasurePropsFactoryDefinition INSTANCE = new InaReqMeasurePropsFactoryDefinition("INSTANCE", 0);
		/// <summary>
		/// Order matches the ordinal passed to each constant, so valuesArray[0] is INSTANCE;
		/// valueOf and values() both rely on this array being complete.
		/// </summary>
		private static readonly InaReqMeasurePropsFactoryDefinition[] valuesArray = new InaReqMeasurePropsFactoryDefinition[] {INSTANCE};


		/// 
		/// <summary>
		/// Creates the request object for getting the properties of the
		/// given measure.
		/// 
		/// </summary>
		/// <param name="theMeasure"> - The id of the measure object for which
		///        the properties are requested.
		/// @return </param>
		public IJsonObject newJson(IInaQueryId theMeasure)
		{
			IJsonObject requestObject = InaReqJsonServiceFactory.newJsonObject();

			// The second argument to the feature factory is null, so only the predefined
			// measure-properties capabilities are sent.
			requestObject.put(InaConventionsDefinition.RESULT_SET_FEATURE_REQUEST.getJsonName(), InaReqFactoryFeature.INSTANCE.newJson(InaRequestCapabilities.MEASURE_PROPERTIES.getPredefinedCapabilities(), null));

			// The filter restricts the result to theMeasure; each call builds a new request
			// object, so the shared INSTANCE holds no per-measure state.
			requestObject.put(InaConventionsDefinition.DYNAMIC_FILTER.getJsonName(), InaReqMeasurePropsFactoryDynamicFilter.INSTANCE.newJson(theMeasure));

			// The read mode is always the literal "Master" for this request.
			requestObject.put(InaConventionsReadMode.getInstance().getJsonName(), "Master");

			requestObject.put(InaConventionsDimensions.getInstance().getJsonName(), InaReqMeasurePropsFactoryDimensions.INSTANCE.newJson());

			return requestObject;
		}

		private InaReqMeasurePropsFactoryDefinition(string name, int ordinal): base(name, ordinal)
		{
		}
		public static InaReqMeasurePropsFactoryDefinition[] values()
		{
			InaReqMeasurePropsFactoryDefinition[] source = valuesArray;
			// A fresh copy is returned so callers cannot reorder or replace entries in the shared
			// valuesArray.
			InaReqMeasurePropsFactoryDefinition[] copy = new InaReqMeasurePropsFactoryDefinition[source.Length];
			Array.Copy(source, 0, copy, 0, source.Length);
			return copy;
		}
		public static InaReqMeasurePropsFactoryDefinition valueOf(string name)
		{
			// Lookup is by the exact name given to the constructor, so only "INSTANCE" resolves;
			// any other name is rejected by the base Enum.valueOf.
			return (InaReqMeasurePropsFactoryDefinition)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqMeasurePropsFactoryDefinition).TypeHandle), name);
		}
	}

}
