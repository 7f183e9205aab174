/*
 * Single-instance connection factory for the "BW_INA" connection type, built in the shape of a
 * Java enum with one constant. Class initialization creates the instance, the values array and the
 * pipe factory container taken from PipeServiceGateway. createConnectionResource wraps the HTTP
 * connection from the given properties into a BwlyConnectionResource. newConnection and
 * newConnectionBase take that resource's BwJsConnection and pass it, with BwlyPipe.INSTANCE, to
 * the pipe container to build the connection. setJsonService installs a JSON service in static
 * state rather than on this instance.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.util;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.logging;
using dramevel.ip.bi.bics.poly.api.connection;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.query.member.attribute;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.service;
using dramevel.ip.bi.bics.poly.pipe.api.response;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;
using dramevel.ip.bi.bics.poly.impl.bw.conn.js;
using dramevel.ip.bi.bics.poly.impl.bw.capabilities;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/conn/BwlyConnectionFactory;>;Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnectionFactory;Lcom/sap/ip/bi/bics/json/api/IJsonConsumer;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.api.connection.IPolyConnectionFactory",
		"dramevel.ip.bi.bics.json.api.IJsonConsumer"
	})]
	public sealed class BwlyConnectionFactory : global::java.lang.Enum, IPolyConnectionFactory, IPolyService, IJsonConsumer
	{
		// Numeric mirror of the single constant; 0 matches the ordinal given in the static
		// constructor.
		[Serializable]
		[HideFromJava]
		public enum __Enum : int
		{
			INSTANCE = 0,
		}

		// Assigned once during class initialization and read through INSTANCE.
		internal static BwlyConnectionFactory instance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static BwlyConnectionFactory[] enumValues;

		// Fetched once during class initialization and shared by every connection this factory
		// builds.
		private static IPipeResponseFactoryContainer PIPE_FACTORY_CONTAINER;

		public const string CONNECTION_TYPE = "BW_INA";

		public static BwlyConnectionFactory INSTANCE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return BwlyConnectionFactory.instance;
			}
		}

		// The constructor is private, so the only instance is the one the static constructor
		// creates with name "INSTANCE" and ordinal 0.
		[LineNumberTable(33)]
		private BwlyConnectionFactory(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[]
		{
			159, 176, 223, 4
		})]
		static BwlyConnectionFactory()
		{
			BwlyConnectionFactory.instance = new BwlyConnectionFactory("INSTANCE", 0);
			// This runs after instance is set because the initializer reads INSTANCE; in the other
			// order the array would hold null.
			BwlyConnectionFactory.enumValues = new BwlyConnectionFactory[]
			{
				BwlyConnectionFactory.INSTANCE
			};
			// Resolved during class initialization, so the pipe service must be obtainable the
			// first time this class is touched.
			BwlyConnectionFactory.PIPE_FACTORY_CONTAINER = dramevel.ip.bi.bics.poly.pipe.impl.service.PipeServiceGateway.INSTANCE.getService();
		}

		[LineNumberTable(new byte[]
		{
			159, 184, 102
		})]
		public void setJsonService(IJsonService service)
		{
			// Sets the service through static setters, so it applies to all request building and
			// response reading, not just this factory.
			InaReqJsonServiceFactory.setService(service);
			dramevel.ip.bi.bics.poly.ina.@base.impl.connection.InaJsonServiceFactory.setService(service);
		}

		[LineNumberTable(new byte[]
		{
			159, 189, 107, 103, 103, 108, 149
		})]
		[Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(Lcom/sap/ip/bi/bics/poly/api/connection/resource/IPolyConnectionResource;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnection<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
		public dramevel.ip.bi.bics.poly.api.connection.IPolyConnection newConnection(IPolyConnectionResource resource, IPolyMultiFactory factory)
		{
			// Resources of any other type yield null instead of an error. For a matching resource,
			// the multi-factory's callback factory is set on its BwJsConnection before the pipe
			// connection is built around it.
			if (resource is BwlyConnectionResource)
			{
				BwlyConnectionResource bwlyConnectionResource = (BwlyConnectionResource)resource;
				BwJsConnection connection = bwlyConnectionResource.getConnection();
				connection.setCallbackFactory(factory.getConnectionCallbacksFactory());
				return PIPE_FACTORY_CONTAINER.newPipeConnection(resource, connection, BwlyPipe.INSTANCE, factory);
			}
			return null;
		}

		[LineNumberTable(new byte[]
		{
			8, 103, 103
		})]
		public dramevel.ip.bi.bics.poly.api.connection.IPolyConnectionBase newConnectionBase(IPolyConnectionResource resource)
		{
			// Casts without a type check, so a resource of another type throws here, unlike
			// newConnection, which returns null.
			BwlyConnectionResource bwlyConnectionResource = (BwlyConnectionResource)resource;
			BwJsConnection connection = bwlyConnectionResource.getConnection();
			return PIPE_FACTORY_CONTAINER.newPipeConnectionBase(resource, connection, BwlyPipe.INSTANCE);
		}

		[LineNumberTable(new byte[]
		{
			15, 118
		})]
		public IPolyConnectionResource createConnectionResource(Properties properties, IPolyPropertiesFile propertiesFile, IPolyLoggerFactory loggerFactory)
		{
			// The HTTP connection is looked up under the name of the HTTP_CONNECTION property; a
			// missing entry gives null, which is passed on unchanged.
			IHttp http = (IHttp)((Hashtable)properties).get(PolyConnectionProperty.HTTP_CONNECTION.name());
			return new BwlyConnectionResource(BwlyConnectionFactory.INSTANCE, http, propertiesFile, loggerFactory);
		}

		public string getConnectionType()
		{
			return CONNECTION_TYPE;
		}

		[LineNumberTable(76)]
		public IPolyCapabilitiesStatic getStaticCapabilities()
		{
			return BwlyCapabilitiesStatic.INSTANCE;
		}

		[LineNumberTable(81)]
		public IPolyTestFeatures getTestFeatures()
		{
			// Builds a new test-features object bound to this factory on each call.
			return new BwlyTestFeatures(this);
		}

		[LineNumberTable(1)]
		public static BwlyConnectionFactory[] values()
		{
			// Returns a copy, so callers that change the array cannot alter enumValues; the copy
			// has one element.
			BwlyConnectionFactory[] array = BwlyConnectionFactory.enumValues;
			BwlyConnectionFactory[] array2 = array;
			int length;
			int count = length = array2.Length;
			BwlyConnectionFactory[] array3 = new BwlyConnectionFactory[length];
			BwlyConnectionFactory[] result = array3;
			global::java.lang.System2.arraycopy(array, 0, array3, 0, count);
			return result;
		}

		[LineNumberTable(1)]
		public static BwlyConnectionFactory valueOf(string s)
		{
			// Resolves by constant name through the Java enum lookup; "INSTANCE" is the only name
			// that matches.
			return (BwlyConnectionFactory)global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwlyConnectionFactory).TypeHandle), s);
		}
	}
}
