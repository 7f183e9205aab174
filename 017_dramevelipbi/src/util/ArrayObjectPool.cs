/*
 * Recycles object arrays. next(array) adds a new array to the pool and hands one out, while next()
 * hands out the array at the current index after setting every slot to null. resetIndex rewinds,
 * so all pooled arrays can be handed out again. next() does not check the index, so hasFreeObject
 * decides which overload to call.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.util
{

	[Signature("<S:Ljava/lang/Object;>Ljava/lang/Object;")]
	public class ArrayObjectPool : Object
	{
		[LineNumberTable(new byte[]
		{
			159, 187, 159, 5,
			103, 36, 201
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()[TS;")]
		public virtual object[] next()
		{
			object[] array = (object[])this.m_recycleList.get(this.m_recycleIndex++);
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = null;
			}
			return array;
		}

		[LineNumberTable(new byte[]
		{
			159, 154, 200, 231,
			69, 235, 55
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayObjectPool()
		{
			this.m_recycleIndex = 0;
			this.m_recycleList = new ArrayList();
		}

		public virtual void resetIndex()
		{
			this.m_recycleIndex = 0;
		}

		[LineNumberTable(36)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasFreeObject()
		{
			return this.m_recycleList.size() > this.m_recycleIndex;
		}

		[LineNumberTable(new byte[]
		{
			11, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("([TS;)[TS;")]
		public virtual object[] next(object[] newObject)
		{
			this.m_recycleList.add(newObject);
			// The appended array comes back only when no unused arrays lie before it; otherwise
			// the array at the current index is returned. For example, with 3 arrays and index 1,
			// adding a fourth returns array 1 and moves the index to 2.
			return this.next();
		}

		private int m_recycleIndex;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<[TS;>;")]
		private List m_recycleList = null;
	}
}
