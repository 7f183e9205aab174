/*
 * Helpers for walking parsed JSON: iterable views over a JSON array and lookup of a nested object
 * along a path of member names. getChildOrNull steps one name per level and returns null as soon
 * as a name is missing, so a caller needs no existence check at each level. The abstract
 * IJsonArrayIterable turns a null array into an empty iteration and otherwise hands itself to
 * JsonArrayIterator, with each subclass supplying its elements through get.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using java;
using java.lang;
using java.util;
using java.io;
using IKVM.Attributes;
using dramevel.ip.bi.bics.json.api;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.utils
{
	public class JsonUtils : java.lang.Object
	{
		[Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonArray;)Ljava/lang/Iterable<Lcom/sap/ip/bi/bics/json/api/IJsonObject;>;")]
		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Iterable asJsonObjectIterable(IJsonArray arr)
		{
			return new JsonObjectIterable(arr, arr);
		}
		
		[LineNumberTable(27)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonArray;)Ljava/lang/Iterable<Ljava/lang/String;>;")]
		public static Iterable asStringIterable(IJsonArray arr)
		{
			return new bb(arr, arr);
		}
		
		[LineNumberTable(new byte[]
		{
			159, 179, 100, 122, 112, 130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static IJsonObject getChildOrNull(IJsonObject parent, int offset, params string[] path)
		{
			// The path needs at least one name; an empty array makes this index throw
			// IndexOutOfRangeException.
			string name = path[offset];
			IJsonObject jsonObject = (!parent.has(name)) ? null : parent.getJSONObject(name);
			// Stops on the last name or on the first missing member. Example: path ["a","b"] with
			// parent {"a":{"b":{}}} recurses once and returns the inner "b" object; if "a" is
			// missing, null is returned without looking at "b".
			if (path.Length == offset + 1 || jsonObject == null)
			{
				return jsonObject;
			}
			return getChildOrNull(jsonObject, offset + 1, path);
		}
		
		[LineNumberTable(10)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonUtils()
		{
		}
		
		[LineNumberTable(13)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IJsonObject getChildOrNull(IJsonObject parent, params string[] path)
		{
			// Public entry point that starts the walk at the first name in the path.
			return getChildOrNull(parent, 0, path);
		}
		
		[SourceFile("JsonUtils.java")]
		[InnerClass(null, Modifiers.Private | Modifiers.Static | Modifiers.Abstract)]
		[Implements(new string[] { "java.lang.Iterable" })]
		[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Ljava/lang/Iterable<TT;>;")]
		internal abstract class IJsonArrayIterable : java.lang.Object, Iterable
		{
			[LineNumberTable(new byte[]
			{
				159, 191, 104, 103
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IJsonArrayIterable(IJsonArray arr)
			{
				this.arr = arr;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				7, 107, 173
			})]
			[Signature("()Ljava/util/Iterator<TT;>;")]
			public virtual Iterator iterator()
			{
				if (this.arr == null)
				{
					// A null array yields an empty iterator instead of an exception.
					return Collections.emptySet().iterator();
				}
				return new JsonArrayIterator(this);
			}

			// Subclasses return the array element at the given index in their own element type.
			[Signature("(I)TT;")]
			protected internal abstract object get(int p0);
			
			[LineNumberTable(47)]
			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static IJsonArray getArr(IJsonArrayIterable iterable)
			{
				// Static accessor through which code outside this class reads the private array.
				return iterable.arr;
			}
			
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private IJsonArray arr;
		}
	}
}
