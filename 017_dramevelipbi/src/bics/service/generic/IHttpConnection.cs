/*
 * Declares a connection contract: query the language, server and system type, test a server
 * capability, send a request and body through postRequest, read getRequest and close the
 * connection. Two nested enum classes, HttpMethod and SystemType, follow the same pattern. A
 * static constructor builds their instances with a name and ordinal, stores them in fields and in
 * a values array, and properties expose them. values returns a fresh copy of that array, and
 * valueOf looks an instance up by name through the Java enum support. __Fields repeats the four
 * obsolete string constants.
 */
using System;

namespace dramevel.ip.bi.bics.service.generic
{
	public interface IHttpConnection
	{
		/// <summary>
		/// Marked obsolete. The same four values are repeated in __Fields, so any change has to be
		/// made in both places.
		/// </summary>
		[System.Obsolete]
		public const string SERVERINFO = "/sap/bc/ina/service/v2/GetServerInfo";
		[System.Obsolete]
		public const string INAREQUEST = "/sap/bc/ina/service/v2/GetResponse";
		[System.Obsolete]
		public const string GETREQUEST = "getRequest";
		[System.Obsolete]
		public const string POSTREQUEST = "postRequest";

		bool supportsServerCapability(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability inasc);
		string getLanguage();
		string postRequest(dramevel.ip.bi.bics.service.generic.RequestUrl ru, string s);
		string getServer();
		dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType getSystemType();
		string getRequest();
		bool closeConnection();

		[IKVM.Attributes.SourceFile("IHttpConnection.java")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		[IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/service/generic/IHttpConnection$HttpMethod;>;")]
		public sealed class HttpMethod : java.lang.Enum
		{
			/// <summary>
			/// Set once by the static constructor; the POST and GET properties return these fields.
			/// </summary>
			internal static dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod postMethod;
			internal static dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod getMethod;
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
			private static dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod[] enumValues;

			public static dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod POST
			{
				[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Enum)]
				[IKVM.Attributes.HideFromJava]
				get
				{
					return postMethod;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable((ushort)21)]
			private HttpMethod(string name, int ordinal) : base(name, ordinal)
			{
				GC.KeepAlive(this);
			}

			public static dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod GET
			{
				[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Enum)]
				[IKVM.Attributes.HideFromJava]
				get
				{
					return getMethod;
				}
			}

			[IKVM.Attributes.LineNumberTable(new byte[] {159, 164, 112, 16})]
			static HttpMethod()
			{
				// Ordinals match the __Enum numbers, POST 0 and GET 1. The array is built after
				// both fields are set, so it holds no null entry.
				dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod.postMethod = new dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod("POST", 0);
				dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod.getMethod = new dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod("GET", 1);
				dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod.enumValues = new dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod[2]{POST, GET};
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable((ushort)1)]
			public static dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod[] values()
			{
				// A fresh array is returned, so a caller that changes it leaves the stored array
				// untouched.
				dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod[] source = dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod.enumValues;
				int length = source.Length;
				dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod[] copy = new dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod[length];
				java.lang.System2.arraycopy((object) source, 0, (object) copy, 0, length);
				return copy;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable((ushort)1)]
			public static dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod valueOf(string s)
			{
				// Looks up by the exact constant name, "POST" or "GET". Java's Enum.valueOf throws
				// IllegalArgumentException for any other name.
				return (IHttpConnection.HttpMethod) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.service.generic.IHttpConnection.HttpMethod).TypeHandle), s);
			}

			[System.Serializable]
			[IKVM.Attributes.HideFromJava]
			public enum __Enum : int
			{
				POST = 0,
				GET = 1
			}
		}

		[IKVM.Attributes.SourceFile("IHttpConnection.java")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		[IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/service/generic/IHttpConnection$SystemType;>;")]
		public sealed class SystemType : java.lang.Enum
		{
			/// <summary>
			/// Set by the static constructor; DWC and CLASSIC return these fields.
			/// </summary>
			internal static dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType dwcType;
			internal static dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType classicType;
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
			private static dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType[] enumValues;

			public static dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType DWC
			{
				[IKVM.Attributes.HideFromJava]
				[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Enum)]
				get
				{
					return dwcType;
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable((ushort)26)]
			private SystemType(string name, int ordinal) : base(name, ordinal)
			{
				GC.KeepAlive(this);
			}

			public static dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType CLASSIC
			{
				[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public|IKVM.Attributes.Modifiers.Static|IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Enum)]
				[IKVM.Attributes.HideFromJava]
				get
				{
					return classicType;
				}
			}

			[IKVM.Attributes.LineNumberTable(new byte[] {159, 169, 112, 16})]
			static SystemType()
			{
				// CLASSIC takes ordinal 0 and DWC ordinal 1, matching __Enum. The values array
				// lists them in that order even though the DWC property is declared first.
				dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType.classicType = new dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType("CLASSIC", 0);
				dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType.dwcType = new dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType("DWC", 1);
				dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType.enumValues = new dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType[2]{CLASSIC, DWC};
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable((ushort)1)]
			public static dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType[] values()
			{
				// Same rule as HttpMethod.values: the caller gets a copy, never the stored array.
				dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType[] source = dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType.enumValues;
				int length = source.Length;
				dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType[] copy = new dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType[length];
				java.lang.System2.arraycopy((object) source, 0, (object) copy, 0, length);
				return copy;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable((ushort)1)]
			public static dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType valueOf(string s)
			{
				// Accepts only the constant names "CLASSIC" and "DWC".
				return (IHttpConnection.SystemType) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType).TypeHandle), s);
			}

			[System.Serializable]
			[IKVM.Attributes.HideFromJava]
			public enum __Enum : int
			{
				CLASSIC = 0,
				DWC = 1
			}
		}

		[IKVM.Attributes.HideFromJava]
		public sealed class __Fields
		{
			public const string SERVERINFO = "/sap/bc/ina/service/v2/GetServerInfo";
			public const string INAREQUEST = "/sap/bc/ina/service/v2/GetResponse";
			public const string GETREQUEST = "getRequest";
			public const string POSTREQUEST = "postRequest";

			private __Fields()
			{
			}
		}
	}
}
