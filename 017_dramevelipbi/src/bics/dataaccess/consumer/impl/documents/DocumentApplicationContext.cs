/*
 * Holds string key/value pairs for a document application in a HashMap that each instance creates
 * for itself. Values go in one at a time with setContextValue or in bulk with addContextValues.
 * They come back by key, or as the whole live map.
 */
using System.Runtime.CompilerServices;

using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.documents
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.documents.IDocumentApplicationContext" })]
	public class DocumentApplicationContext : Object, IDocumentApplicationContext
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		private Map? contextValues;

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 159, 104, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal DocumentApplicationContext()
		{
			// Each context gets its own map, so instances share no values. HashMap keeps the last
			// value put for a duplicate key and accepts null keys and values.
			contextValues = new HashMap();
		}

		public virtual string getId()
		{
			return null;
		}

		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		public virtual Map getContextValues()
		{
			// Returns the map itself, not a copy, so changes a caller makes to it alter this
			// context.
			return contextValues;
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 176, 110 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setContextValue(string key, string value)
		{
			contextValues.put(key, value);
		}

		[IKVM.Attributes.LineNumberTable(39), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string? getContextValue(string key)
		{
			// Yields null both when the key is absent and when it was stored with a null value.
			return (string)contextValues.get(key);
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 186, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Map addContextValues(Map values)
		{
			// putAll overwrites existing keys with the incoming values. The merged map of this
			// context is returned, not the argument.
			contextValues.putAll(values);
			return contextValues;
		}
	}
}
