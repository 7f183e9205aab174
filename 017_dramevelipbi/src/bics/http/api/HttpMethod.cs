/*
 * Defines a Java-style enum of six HTTP methods: POST, GET, PUT, DELETE, HEAD and OPTIONS. The
 * static constructor builds one shared instance per constant and fills the private enumValues
 * array in the same order. The public static properties return those instances. values() hands out
 * copies of the array, and valueOf resolves a constant by its exact name through java.lang.Enum.
 */
using System;
using System.Runtime;

namespace dramevel.ip.bi.bics.http.api
{
	using IKVM.Attributes;
	using global::java.lang;
	using Enum = java.lang.Enum;
	using Exception = System.Exception;

	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/http/api/HttpMethod;>;")]
	public sealed class HttpMethod : Enum
	{
		internal static HttpMethod postValue;
		internal static HttpMethod getValue;
		internal static HttpMethod putValue;
		internal static HttpMethod deleteValue;
		internal static HttpMethod headValue;
		internal static HttpMethod optionsValue;
		/// <summary>
		/// Holds the constants in ordinal order. It is never handed out directly, so callers cannot
		/// change the shared order.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static HttpMethod[] enumValues;

		public static HttpMethod POST
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return postValue; }
		}

		public static HttpMethod GET
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return getValue; }
		}

		public static HttpMethod PUT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return putValue; }
		}

		public static HttpMethod DELETE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return deleteValue; }
		}

		public static HttpMethod HEAD
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return headValue; }
		}

		public static HttpMethod OPTIONS
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get { return optionsValue; }
		}

		/// <summary>
		/// The ordinal passed to each constructor call fixes that constant's position, and the
		/// array must list the constants in the same order, e.g. GET is ordinal 1 and sits at index
		/// 1.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 146, 112, 112, 112, 112, 112, 240, 58 })]
		static HttpMethod()
		{
			postValue = new HttpMethod("POST", 0);
			getValue = new HttpMethod("GET", 1);
			putValue = new HttpMethod("PUT", 2);
			deleteValue = new HttpMethod("DELETE", 3);
			headValue = new HttpMethod("HEAD", 4);
			optionsValue = new HttpMethod("OPTIONS", 5);
			enumValues = new HttpMethod[] {postValue, getValue, putValue, deleteValue, headValue, optionsValue};
		}

		[LineNumberTable(3)]
		private HttpMethod(string arg0, int arg1) : base(arg0, arg1)
		{
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Copies the shared array into a new array of equal length on every call, so a caller that
		/// writes into the result leaves later calls unaffected.
		/// </summary>
		[LineNumberTable(1)]
		public static HttpMethod[] values()
		{
			HttpMethod[] copy = new HttpMethod[enumValues.Length];
			System2.arraycopy(enumValues, 0, copy, 0, copy.Length);
			return copy;
		}

		/// <summary>
		/// The lookup is by the exact, case-sensitive constant name, e.g. "GET" gives GET. As with
		/// java.lang.Enum.valueOf, an unknown name throws IllegalArgumentException and a null name
		/// throws NullPointerException.
		/// </summary>
		[LineNumberTable(1)]
		public static HttpMethod valueOf(string name)
		{
			return (HttpMethod) Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof (HttpMethod).TypeHandle), name);
		}

		/// <summary>
		/// Lists the same six names in ordinal order for .NET callers, so a change to the constants
		/// must be made here as well.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			POST,
			GET,
			PUT,
			DELETE,
			HEAD,
			OPTIONS
		}
	}
}
