/*
 * Serves a fixed set of nine sample columns and a SampleRelationalResultSet as a relational query
 * provider. It takes part only when the service description's extended properties contain a
 * SAMPLE_DATA key. initialization reads RS_SIZE from the same properties into rsSize and falls
 * back to 100. getFields and getResultSet build their objects on the first call and return the
 * same instances afterwards. The result set's row count is therefore fixed by whatever rsSize
 * holds at that first getResultSet call, so initialization must run before it for RS_SIZE to take
 * effect.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.bics.dataaccess.provider.relational;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.relational.IRelationalQuery"
	})]
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemService<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IRelationalQuery;>;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IRelationalQuery;")]
	public class SampleRelationalProvider : dramevel.ip.bi.@base.application.service.@base.BaseSystemService, dramevel.ip.bi.bics.dataaccess.provider.relational.IRelationalQuery, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Latches to true once a SAMPLE_DATA key has been seen; a false answer is not kept, so
		// later calls look at the properties again.
		private bool applicable;

		// Row count handed to the result set; stays 0 until initialization runs, which replaces
		// any zero or negative value with 100.
		private int rsSize;

		// Filled once by getFields; every caller afterwards gets this same collection.
		[Signature("Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/samples/randomdata/SampleRelationalProviderField;>;")]
		private global::java.util.Collection fields;

		// Created on the first getResultSet call from the rsSize current at that moment; later
		// changes to rsSize never reach it.
		private global::dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalResultSet resultSet;

		[LineNumberTable(new byte[]
		{
			159, 172, 107, 226,
			70, 108, 118
		})]
		public override bool isApplicable()
		{
			// Once applicability has been found, the property lookup below is skipped.
			if (applicable)
			{
				return true;
			}
			// Assumes the service description is an IRelationalServiceDescription; any other type
			// makes this cast throw.
			dramevel.ip.bi.bics.dataaccess.provider.relational.IRelationalServiceDescription relationalServiceDescription = (dramevel.ip.bi.bics.dataaccess.provider.relational.IRelationalServiceDescription)getServiceDescription();
			// Only the presence of the key matters; its value is never read.
			applicable = ((global::java.util.Map)relationalServiceDescription.getPropertiesExt()).containsKey((object)"SAMPLE_DATA");
			return applicable;
		}

		[LineNumberTable(17)]
		public SampleRelationalProvider()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 186, 107, 193,
			108, 117, 159, 1,
			108, 136
		})]
		public override void initialization()
		{
			// A provider without SAMPLE_DATA leaves rsSize at 0.
			if (!isApplicable())
			{
				return;
			}
			dramevel.ip.bi.bics.dataaccess.provider.relational.IRelationalServiceDescription relationalServiceDescription = (dramevel.ip.bi.bics.dataaccess.provider.relational.IRelationalServiceDescription)getServiceDescription();
			// Integer.parseInt throws on non-numeric text such as "abc", so initialization does
			// not fall back to 100 in that case; "-5" parses and is then reset below.
			if (((global::java.util.Map)relationalServiceDescription.getPropertiesExt()).containsKey((object)"RS_SIZE"))
			{
				rsSize = global::java.lang.Integer.parseInt((string)((global::java.util.Map)relationalServiceDescription.getPropertiesExt()).get((object)"RS_SIZE"));
			}
			// Covers both an absent RS_SIZE (rsSize still 0) and a non-positive one, e.g. "0"
			// becomes 100.
			if (rsSize <= 0)
			{
				rsSize = 100;
			}
		}

		public override bool isShareable()
		{
			return false;
		}

		[LineNumberTable(65)]
		public virtual dramevel.ip.bi.@base.application.@base.IObject getInfoProvider()
		{
			// Builds a new SampleInfoProviderObject bound to this provider on every call, unlike
			// the cached fields and result set.
			return (dramevel.ip.bi.@base.application.@base.IObject)new SampleInfoProviderObject(this);
		}

		[Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/samples/randomdata/SampleRelationalProviderField;>;")]
		[LineNumberTable(new byte[]
		{
			43, 107, 109, 127,
			1, 127, 1, 127,
			1, 127, 1, 127,
			1, 127, 1, 127,
			1, 127, 1, 159,
			1
		})]
		public virtual global::java.util.Collection getFields()
		{
			if (fields == null)
			{
				// The capacity of 10 fits the nine fields added below; their add order is the
				// column order callers see when iterating the ArrayList.
				fields = (global::java.util.Collection)new global::java.util.ArrayList(10);
				// Each field pairs a technical name, a display label and the ValueType of its
				// values.
				fields.add((object)new global::dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalProviderField("CALENDAR_DAY", "Calendar day", (global::dramevel.ip.bi.@base.application.@base.ValueType)global::dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY));
				fields.add((object)new global::dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalProviderField("DATE_TIME", "Timestamp", (global::dramevel.ip.bi.@base.application.@base.ValueType)global::dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME));
				fields.add((object)new global::dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalProviderField("TIMESPAN", "Timespan", (global::dramevel.ip.bi.@base.application.@base.ValueType)global::dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN));
				fields.add((object)new global::dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalProviderField("DOUBLE", "Double", (global::dramevel.ip.bi.@base.application.@base.ValueType)global::dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE));
				fields.add((object)new global::dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalProviderField("INTEGER", "Integer", (global::dramevel.ip.bi.@base.application.@base.ValueType)global::dramevel.ip.bi.@base.application.@base.ValueType.INTEGER));
				fields.add((object)new global::dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalProviderField("LOWERCASE", "Lowercase String", (global::dramevel.ip.bi.@base.application.@base.ValueType)global::dramevel.ip.bi.@base.application.@base.ValueType.LOWER_CASE_STRING));
				fields.add((object)new global::dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalProviderField("UPPERCASE", "Uppercase String", (global::dramevel.ip.bi.@base.application.@base.ValueType)global::dramevel.ip.bi.@base.application.@base.ValueType.UPPER_CASE_STRING));
				fields.add((object)new global::dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalProviderField("PERCENT", "Percent", (global::dramevel.ip.bi.@base.application.@base.ValueType)global::dramevel.ip.bi.@base.application.@base.ValueType.PERCENT));
				fields.add((object)new global::dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalProviderField("STRING", "String", (global::dramevel.ip.bi.@base.application.@base.ValueType)global::dramevel.ip.bi.@base.application.@base.ValueType.STRING));
			}
			return fields;
		}

		[LineNumberTable(new byte[]
		{
			60, 107, 145
		})]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.relational.IResultSet getResultSet()
		{
			// Lazy creation means rsSize must already be final here; initialization running after
			// this point does not resize the result set.
			if (resultSet == null)
			{
				resultSet = (dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalResultSet)new global::dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalResultSet(rsSize);
			}
			return (dramevel.ip.bi.bics.dataaccess.provider.relational.IResultSet)resultSet;
		}

		[HideFromJava]
		global::dramevel.ip.bi.@base.application.IApplication global::dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			// Satisfies IService.getApplication explicitly by returning what the inherited member
			// __n1756ead56718482edca34106 returns.
			return __n1756ead56718482edca34106();
		}
	}
}
