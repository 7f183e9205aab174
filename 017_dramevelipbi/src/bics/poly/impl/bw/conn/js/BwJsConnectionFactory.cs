/*
 * Single-instance factory, shaped as a Java enum, that opens BW connections over a given HTTP
 * channel. newConnection first asks BwJsDispatcher for server information over that channel and
 * parses the payload into a JSON object. The INA response factory turns that object into a set of
 * capability types. The BwJsConnection is then built from the channel and those capabilities.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.util;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.poly.api.logging;
using dramevel.ip.bi.bics.poly.api.connection;
using dramevel.ip.bi.bics.poly.ina.res.impl.service;
using dramevel.ip.bi.bics.poly.ina.@base.impl.connection;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/conn/js/BwJsConnectionFactory;>;")]
	public sealed class BwJsConnectionFactory : global::java.lang.Enum
	{
		[Serializable]
		[HideFromJava]
		public enum __Enum : int
		{
			INSTANCE = 0,
		}

		internal static BwJsConnectionFactory instance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static BwJsConnectionFactory[] enumValues;

		public static BwJsConnectionFactory INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return BwJsConnectionFactory.instance;
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 158, 108
		})]
		public BwJsConnection newConnection(IHttp http, IPolyLoggerFactory loggerFactory)
		{
			// Every call makes the server-info request before the connection object exists, so if
			// that request or the parsing throws, no connection is created.
			return new BwJsConnection(http, newCapabilities(BwJsDispatcher.getInstance().getServerInfo(http).getPayload(), loggerFactory));
		}

		[LineNumberTable(12)]
		private BwJsConnectionFactory(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		[Signature("(Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/logging/IPolyLoggerFactory;)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		[LineNumberTable(new byte[]
		{
			159, 164, 119
		})]
		private static Set newCapabilities(string payload, IPolyLoggerFactory loggerFactory)
		{
			// Produces a set of InaCapabilityType values from the server-info JSON; the logger
			// factory is passed through to the response factory.
			return InaResponseFactoryService.INSTANCE.getFactory().newCapabilities(InaJsonServiceFactory.newJsonObject(payload), loggerFactory);
		}

		[LineNumberTable(new byte[]
		{
			159, 155, 48
		})]
		static BwJsConnectionFactory()
		{
			BwJsConnectionFactory.instance = new BwJsConnectionFactory("INSTANCE", 0);
			// Built after instance is assigned, since the initializer reads INSTANCE.
			BwJsConnectionFactory.enumValues = new BwJsConnectionFactory[]
			{
				BwJsConnectionFactory.INSTANCE
			};
		}

		[LineNumberTable(1)]
		public static BwJsConnectionFactory[] values()
		{
			// Returns a fresh one-element copy of enumValues on each call.
			BwJsConnectionFactory[] array = BwJsConnectionFactory.enumValues;
			BwJsConnectionFactory[] array2 = array;
			int length;
			int count = length = array2.Length;
			BwJsConnectionFactory[] array3 = new BwJsConnectionFactory[length];
			BwJsConnectionFactory[] result = array3;
			global::java.lang.System2.arraycopy(array, 0, array3, 0, count);
			return result;
		}

		[LineNumberTable(1)]
		public static BwJsConnectionFactory valueOf(string s)
		{
			// Only "INSTANCE" resolves; the lookup goes by name through the Java enum machinery.
			return (BwJsConnectionFactory)global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwJsConnectionFactory).TypeHandle), s);
		}
	}
}
