/*
 * Decodes a run-length encoded pair of JSON arrays into one flat object array, optionally turning
 * integer deltas into running totals, and then serves read-only indexed access to the result
 * through the IHanaList methods.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding
{
	[ImplementsAttribute(new string[] {
			"dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding.IHanaList"})    ]
	public class HanaRunList : java.lang.Object , IHanaList
	{
		 [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private object[] array;

		 
		 // Repeats values[i] runLength[i] times. Example: values [5,2] and runLength [2,3] give
		 // [5,5,2,2,2]; with isDelta each entry is the previous entry plus values[i], giving
		 // [5,10,12,14,16]. If the runs add up to less than size the tail stays null; if they add
		 // up to more, writing past the array end throws.
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] {159, 139, 67, 103, 98, 113, 139, 103, 104, 102, 125, 118, 101, 238, 59, 49, 237, 74})]
		public static HanaRunList newInstance(dramevel.ip.bi.bics.json.api.IJsonArray values, dramevel.ip.bi.bics.json.api.IJsonArray runLength, int size
			, bool isDelta)
		{
			int delta = ((isDelta) ? 1 : 0);
			object[] array = new object[size];
			int index = 0;
			// Each value needs exactly one run length, so arrays of different length are rejected
			// with IllegalStateException.
			if (values.length() != runLength.length())
			{
				throw java.lang.Throwable.__unmap((new java.lang.IllegalStateException()));
			}
			for (int i = 0; i < values.length(); i++)
			{
				for (int r = 1; r <= runLength.getInt(i); r++)
				{
					if (delta != 0)
					{
						// The first entry has no predecessor, so the running total starts at 0.
						int prevValue = ((index != 0) ? ((java.lang.Integer)array[index - 1]).intValue() : 0);
						array[index++] = java.lang.Integer.valueOf(prevValue + values.getInt(i)); 
					}
					else
					{
						array[index++] = values.@get(i);
					}
				}
			}
			return new HanaRunList(array);
		}

		 
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] {159, 172, 104, 103})]
		private HanaRunList(object[] array)
		{
			HanaRunList _ = this;
			this.array = array;
		}

		 
		 // Accepts an entry stored as an Integer or as a numeric string; a string that is not a
		 // number makes Integer.valueOf throw NumberFormatException.
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] {159, 178, 105, 107, 140})]
		public virtual int getInt(int index)
		{
			object item = array[index];
			if (item is string)
			{
				item = java.lang.Integer.valueOf((string)item);
			}
			return ((java.lang.Integer)item).intValue();
		}

		[LineNumberTableAttribute(45)]
		public virtual object @get(int index)
		{
			return array[index];
		}

		[LineNumberTableAttribute(50)]
		public virtual int size()
		{
			return array.Length;
		}

		// Only works for string entries; in delta mode every entry is an Integer, so this cast
		// fails.
		[LineNumberTableAttribute(55)]
		public virtual string getString(int index)
		{
			return (string)array[index];
		}

		 [MethodImpl(MethodImplOptions.NoInlining)]
		[NameSigAttribute("toString", "()Ljava.lang.String;")]
		[LineNumberTableAttribute(60)]
		public override string ToString()
		{
			return java.util.Arrays.ToString(array);
		}
	}
}
