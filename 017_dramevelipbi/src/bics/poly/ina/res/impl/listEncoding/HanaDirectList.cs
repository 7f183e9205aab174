/*
 * Gives list-style access to the "Values" array of a JSON object: indexing, size, typed element
 * reads and ToString all go to that one array.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using dramevel.ip.bi.bics.json.api;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding.IHanaList"
	})]
	public class HanaDirectList : Object, IHanaList
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IJsonArray values;

		[LineNumberTable(new byte[]
		{
			159,
			153,
			104,
			113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HanaDirectList(IJsonObject obj)
		{
			// The array is looked up once here, and every accessor works on this reference.
			this.values = obj.getJSONArray("Values");
		}

		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object get(int index)
		{
			return this.values.get(index);
		}

		[LineNumberTable(22)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int size()
		{
			// The size is the JSON array's length.
			return this.values.length();
		}

		[LineNumberTable(27)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getInt(int index)
		{
			// Conversion of the element to int is left to the array's getInt.
			return this.values.getInt(index);
		}

		[LineNumberTable(32)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getString(int index)
		{
			return this.values.getString(index);
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(37)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.values.ToString();
		}
	}
}
