/*
 * Lists the two service endpoints a generic connection can call, each a constant carrying a fixed
 * path and an HTTP method. Callers choose SERVERINFO or INAREQUEST, use getMethod for the verb,
 * and use getUrl to build the path, optionally under a prefix segment. The static constructor
 * creates the constants in ordinal order and fills _VALUES to match.
 */
namespace dramevel.ip.bi.bics.service.generic {
	using Enum = java.lang.Enum;
	using StringBuilder = java.lang.StringBuilder;
	using System;
	using System.Runtime.CompilerServices;
	using HideFromJavaAttribute = IKVM.Attributes.HideFromJavaAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<" + "Lcom/sap/ip/bi/bics/service/generic/RequestUrl;" + ">;")]
	public sealed class RequestUrl : Enum {
		internal static RequestUrl inaRequest;
		internal static RequestUrl serverInfo;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static RequestUrl[] _VALUES;
		/// <summary>
		/// A path starting with a slash, set once for each constant and never changed.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string url;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IHttpConnection.HttpMethod method;
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void _AClinit() {
		}
		public static RequestUrl INAREQUEST {
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get {
				return inaRequest;
			}
		}
		[LineNumberTable(new byte[]{159, 157, 106, 103, 104}), MethodImpl(MethodImplOptions.NoInlining)]
		private RequestUrl(string _enum, int ordinal, string url, IHttpConnection.HttpMethod method) : base(_enum, ordinal) {
			this.url = url;
			this.method = method;
			GC.KeepAlive(this);
		}
		public static RequestUrl SERVERINFO {
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get {
				return serverInfo;
			}
		}
		[LineNumberTable(new byte[]{159, 150, 122, 250, 61})]
		static RequestUrl() {
			// Both endpoints use POST; SERVERINFO takes ordinal 0 and INAREQUEST ordinal 1, the
			// same order as __Enum and _VALUES.
			serverInfo = new RequestUrl("SERVERINFO", 0, "/sap/bc/ina/service/v2/GetServerInfo", IHttpConnection.HttpMethod.POST);
			inaRequest = new RequestUrl("INAREQUEST", 1, "/sap/bc/ina/service/v2/GetResponse", IHttpConnection.HttpMethod.POST);
			_VALUES = new RequestUrl[]{SERVERINFO, INAREQUEST};
		}
		public IHttpConnection.HttpMethod getMethod() {
			return method;
		}
		[LineNumberTable(25), MethodImpl(MethodImplOptions.NoInlining)]
		public string getUrl(string prefix) {
			if (prefix == null) {
				return url;
			}
			return new StringBuilder("/").append(prefix).append(url).ToString();
		}
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static RequestUrl[] values() {
			RequestUrl[] array = _VALUES;
			RequestUrl[] array2 = array;
			int start = 0;
			int length;
			RequestUrl[] array3 = new RequestUrl[length = array2.Length];
			RequestUrl[] result = array3;
			Array.Copy((Array) array, start, (Array) array3, 0, length);
			return result;
		}
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static RequestUrl valueOf(string s) {
			return (RequestUrl) Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(RequestUrl).TypeHandle), s);
		}
		[HideFromJava, Serializable]
		public enum __Enum {
			SERVERINFO = 0,
			INAREQUEST = 1
		}
	}
}
