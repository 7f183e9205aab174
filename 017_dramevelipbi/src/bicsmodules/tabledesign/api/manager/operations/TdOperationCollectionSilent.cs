/*
 * Builds an AbstractTdOperationCollection on top of a new backing collection, either empty or
 * filled from an existing collection. Both constructors obtain that backing store from
 * createCollection, which wraps a new TdCollectionModifierNoDuplicates in a
 * TdCollectionModifierChangeTracker. The filling overload adds each given element through the
 * wrapped collection's add before the result reaches the base constructor.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using ikvm.runtime;
using java.util;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations
{
    [Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/AbstractTdOperationCollection<TT;>;")]
	public class TdOperationCollectionSilent : AbstractTdOperationCollection
    {
		[LineNumberTable(10), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>()Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/ITdOperationCollection<TT;>;")]
		private static ITdOperationCollection createCollection()
		{
			return new TdCollectionModifierChangeTracker(new TdCollectionModifierNoDuplicates());
		}

		[LineNumberTable(new byte[]
		{
			159,
			156,
			102,
			120,
			40,
			168
		}), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>(Ljava/util/Collection<TT;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/ITdOperationCollection<TT;>;")]
		private static ITdOperationCollection createCollection(Collection collection)
		{
			// Elements are added one by one into a fresh collection. The passed collection itself
			// is not stored, so later changes to it are not seen here, and an empty input gives an
			// empty collection.
			ITdOperationCollection tdOperationCollection = createCollection();
			Iterator iterator = collection.iterator();
			while (iterator.hasNext())
			{
				// Each element is cast to ITableDesignOperation, so an element of another type
				// stops construction with a cast exception. The created collection must also be a
				// Collection for the following add to succeed.
				ITableDesignOperation tdOperation = (ITableDesignOperation)iterator.next();
				((Collection)tdOperationCollection).add(tdOperation);
			}
			return tdOperationCollection;
		}

		[LineNumberTable(new byte[]
		{
			159,
			164,
			107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public TdOperationCollectionSilent()
			: base(createCollection())
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			168,
			108
		}), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Collection<TT;>;)V")]
		public TdOperationCollectionSilent(Collection existingCollection)
			: base(createCollection(existingCollection))
		{
		}
	}
}
