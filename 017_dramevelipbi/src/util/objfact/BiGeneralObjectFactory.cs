/*
 * Keeps a pool of released objects for reuse, in a static list shared by every factory instance.
 * Objects come back through release and are taken out again in first-in, first-out order. Both
 * operations lock the shared list.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.util.objfact
{
	public class BiGeneralObjectFactory : java.lang.Object
	{

		[LineNumberTable(9)]
		static BiGeneralObjectFactory()
		{
			// Because the list is static, objects released through one factory can be handed out
			// by any other.
			freeObjects = new java.util.ArrayList(100);
		}

		[LineNumberTable(new byte[]
		{
			159, 147, 136, 8
		})]
		public BiGeneralObjectFactory()
		{
			MAX = 100;
		}

		[LineNumberTable(new byte[]
		{
			159, 154, 108, 113, 12, 255, 12, 69
		})]
		public virtual void release(dramevel.ip.bi.util.objfact.IBiReleasableObject obj)
		{
			// The shared list is the lock, so concurrent release and take calls across all
			// instances do not interleave.
			lock (freeObjects)
			{
				// At most 100 objects are kept, and a release made when the pool is full is simply
				// dropped. The same object is accepted again if released twice.
				if (freeObjects.size() < 100)
				{
					freeObjects.add(obj);
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 162, 108, 112, 31, 29, 255, 12,
			69
		})]
		public virtual dramevel.ip.bi.util.objfact.IBiReleasableObject getAvaialble()
		{
			lock (freeObjects)
			{
				// An empty pool returns null, so callers must then create a new object themselves.
				if (freeObjects.size() <= 0)
				{
					return null;
				}
				// The oldest released object is removed from the front and returned.
				return (dramevel.ip.bi.util.objfact.IBiReleasableObject)freeObjects.remove(0);
			}
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/util/objfact/IBiReleasableObject;>;")]
		private static java.util.ArrayList freeObjects;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[ConstantValue(100)]
		private int MAX;
	}
}
