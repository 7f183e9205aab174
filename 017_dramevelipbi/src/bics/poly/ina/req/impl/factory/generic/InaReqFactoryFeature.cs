/*
 * Builds the JSON feature section of a request, exposed as a one-constant Java-style enum. newJson
 * starts from an empty object and sets each key from the capability set and the optional limit.
 * ResultEncoding is added only with the encoded-result-set capability, and the
 * returned-data-selection block only with its own capability. ResultFormat and a subset
 * description are always written, and MaxResultRecords only when a limit is given. The static
 * initializer creates INSTANCE and the values array before any use.
 */
using System;

using IKVM.Attributes;

using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.util;

using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;
using String = System.String;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	[Implements(new String[]{"dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateBase"})]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/InaReqFactoryFeature;>;" +
		"Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplateBase;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Enum)]
	public sealed class InaReqFactoryFeature : java.lang.Enum, IInaReqTemplateBase
	{
		// Returns the object the static initializer creates, so every caller shares one instance.
		public static InaReqFactoryFeature INSTANCE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instance;
			}
		}

		// Signature: (Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Ljava/lang/Integer;)Lcom/sap/ip/bi/bics/json/api/IJsonObject;
		[LineNumberTable(new byte[]{159, 159, 102, 112, 145, 113, 144, 151, 
			151, 102, 108, 139, 178})]
		public IJsonObject newJson(Set capabilities, Integer maxDataCells)
		{
			IJsonObject json = InaReqJsonServiceFactory.newJsonObject();
			if (capabilities.contains(InaCapabilityType.CAPABILITY_RS_ENCODED_RESULT_SET))
			{
				json.put("ResultEncoding", "Auto");
			}
			json.put("ResultFormat", "Version2");
			if (capabilities.contains(InaCapabilityType.RETURNED_DATA_SELECTION))
			{
				json.put(InaConventionsReturnedDataSelection.getInstance().getJsonName(), newReturnedDataSelectionJson());
			}
			json.put(InaConventionsSubSetDescription.getInstance().getJsonName(), newSubsetDescriptionJson());
			// A null limit leaves MaxResultRecords out entirely. A limit below 1, such as 0 or -5,
			// throws IllegalArgumentException after the other keys are written, so no JSON is
			// returned. A limit of 500 is written as "MaxResultRecords": 500.
			if (maxDataCells != null)
			{
				if (maxDataCells.intValue() < 1)
				{
					throw Throwable.__unmap(new IllegalArgumentException());
				}
				json.put("MaxResultRecords", maxDataCells.intValue());
			}
			return json;
		}

		// Signature: (Ljava/lang/String;I)V
		[LineNumberTable(13)]
		private InaReqFactoryFeature(String name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[]{159, 181, 102, 109, 109, 109, 109, 109})]
		private IJsonObject newReturnedDataSelectionJson()
		{
			IJsonObject returnedDataSelectionJson = InaReqJsonServiceFactory.newJsonObject();
			// All five flags are fixed false and do not depend on the capabilities passed to
			// newJson.
			returnedDataSelectionJson.put("ValuesFormatted", false);
			returnedDataSelectionJson.put("Actions", false);
			returnedDataSelectionJson.put("TupleElementIds", false);
			returnedDataSelectionJson.put("InputEnabled", false);
			returnedDataSelectionJson.put("UnitDescriptions", false);
			return returnedDataSelectionJson;
		}

		[LineNumberTable(new byte[]{159, 191, 102, 109, 109, 109, 109})]
		private IJsonObject newSubsetDescriptionJson()
		{
			IJsonObject subsetDescriptionJson = InaReqJsonServiceFactory.newJsonObject();
			// Columns and rows get the same constant bounds, 0 and -1, regardless of maxDataCells.
			subsetDescriptionJson.put("ColumnFrom", 0);
			subsetDescriptionJson.put("ColumnTo", -1);
			subsetDescriptionJson.put("RowFrom", 0);
			subsetDescriptionJson.put("RowTo", -1);
			return subsetDescriptionJson;
		}

		[LineNumberTable(new byte[]{159, 156, 48})]
		static InaReqFactoryFeature()
		{
			// Ordinal 0 matches __Enum.INSTANCE, and the array holds this one constant.
			instance = new InaReqFactoryFeature("INSTANCE", 0);
			enumValues = new InaReqFactoryFeature[]{instance};
		}

		[LineNumberTable((ushort)1)]
		public static InaReqFactoryFeature[] values()
		{
			InaReqFactoryFeature[] enums = enumValues;
			// Returns a clone, so a caller who edits the result cannot change the cached array.
			return ((InaReqFactoryFeature[])enums.Clone());
		}

		[LineNumberTable((ushort)1)]
		public static InaReqFactoryFeature valueOf(String s)
		{
			// Delegates to java.lang.Enum.valueOf for this class, so only the name "INSTANCE"
			// resolves.
			return (InaReqFactoryFeature)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(InaReqFactoryFeature).TypeHandle), s);
		}

		internal static InaReqFactoryFeature instance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaReqFactoryFeature[] enumValues;

		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE = 0
		}
	}
}
