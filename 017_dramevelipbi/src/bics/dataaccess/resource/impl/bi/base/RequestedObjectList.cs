/*
 * Keeps a list of model objects and a table of their integer ids at matching positions, so that
 * row n of the table holds the id of the element at index n. createRequestedObjectList gets a new
 * instance from the object factory under the session anchor of the supported-object pool.
 * setupRequestedObjectList then turns each id row into an object with getById and drops or rejects
 * ids it cannot resolve. The add, set, remove and clear overrides change the base list first and
 * then make the same change in the id table, so a list operation that throws leaves the table as
 * it was. Only objects the pool contains may be added or set.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base
{
	/// <summary>
	/// The public constructor leaves supportedObjects and idList null; the id-tracking operations
	/// work only after setupRequestedObjectList has run, which createRequestedObjectList does.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.base.IRequestedObjectListBase" })]
	[global::IKVM.Attributes.SignatureAttribute("<E:Ljava/lang/Object;>Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/ObjectList<TE;>;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IRequestedObjectListBase<TE;>;")]
	public class RequestedObjectList : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.ObjectList, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IRequestedObjectListBase, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IObjectListBase, global::dramevel.ip.bi.@base.application.@base.IModifiableListBase, global::dramevel.ip.bi.@base.application.@base.IModifiableList, global::java.util.List, global::java.util.Collection, global::java.lang.Iterable, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.@base.@event.IEventSourceBase, global::dramevel.ip.bi.@base.@event.IEventListener, global::dramevel.ip.bi.@base.application.@base.impl.IDestructible, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Pool that ids are resolved against and that add and set check membership in; its session
		// anchor also becomes this list's anchor.
		[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IObjectListBase<TE;>;")]
		protected internal global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IObjectListBase supportedObjects;
		// Id table kept parallel to the list. Its row cursor is shared state, so every write first
		// moves the cursor to the target row with setRow or lastRow.
		protected internal global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable idList;
		
		// Casts supportedObjects to ISessionBoundObject to read its session anchor, so a pool that
		// is not session-bound fails the cast here. The instance comes from ObjectFactoryService
		// with RequestedObjectList as the requested class, not from new, and is then filled by
		// setupRequestedObjectList with the same three arguments. Anything setup throws, such as
		// the strict-mode exception for an unknown id, passes through to the caller.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<E:Ljava/lang/Object;>(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IObjectListBase<TE;>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTable;Z)Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IRequestedObjectListBase<TE;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 135, 163, 135, 123, 137 })]
		public static global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IRequestedObjectListBase createRequestedObjectList(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IObjectListBase supportedObjects, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable idList, bool strict)
		{
			int i = strict ? 1 : 0;
			global::dramevel.ip.bi.@base.service.session.ISessionAnchor anchor = ((global::dramevel.ip.bi.@base.service.session.ISessionBoundObject)supportedObjects).getSessionAnchor();
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IRequestedObjectListBase list = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IRequestedObjectListBase)global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(anchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RequestedObjectList).TypeHandle));
			list.setupRequestedObjectList(supportedObjects, idList, i != 0);
			return list;
		}

		// Removes the element first, so an out-of-range index throws before the id table changes.
		// It then deletes the row at the same index, so later rows shift down along with later
		// elements. Returns the removed element.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(I)TE;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 80, 104, 108 })]
		public override object @remove(int index)
		 {
			object removed = base.@remove(index);
			idList.removeRow(index);
			return removed;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(14)]
		public RequestedObjectList()
		{
		}

		// Binds this list to the pool and the id table, then visits each original row of the table
		// once and appends every object it resolves. When strict is true, an unresolvable id
		// throws BicsBaseRuntimeException; otherwise that row is deleted from the table so the
		// table and the list stay aligned. The table passed in is stored by reference and changed
		// in place.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IObjectListBase<TE;>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTable;Z)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 130, 99, 114, 103, 167, 98, 115, 110, 125, 103, 102, 181, 110, 100, 101, 233, 53, 232, 78 })]
		public virtual void setupRequestedObjectList(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IObjectListBase supportedObjects, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable idList, bool strict)
		{
			int i = strict ? 1 : 0;
			// The base setup receives the pool's session anchor and the table's row count before
			// any unknown rows are dropped.
			setup(((global::dramevel.ip.bi.@base.service.session.ISessionBoundObject)supportedObjects).getSessionAnchor(), ((global::java.util.List)idList).size());

			this.idList = idList;
			this.supportedObjects = supportedObjects;

			// k is the original row number being processed, j counts the rows deleted so far, and
			// l is fixed at the starting table size so deletions do not shorten the walk.
			int k = 0;
			int j = 0;
			int l;
			for (l = ((global::java.util.List)this.idList).size(); k < l; k++)
			{
				// Deleting a row moves every later row up by one, so original row k now sits at k
				// - j. Example with strict false and ids [10, 20, 30], where 20 is unknown: k=0
				// reads row 0 (10); k=1 reads row 1 (20), deletes it and sets j to 1; k=2 reads
				// row 2-1=1, which now holds 30. The result is a list of the objects for 10 and 30
				// and the table [10, 30].
				this.idList.setRow(k - j);
				// Reads the integer id of the current row; a null result from the pool is treated
				// as an unknown id.
				object modelObject = this.supportedObjects.@getById(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)this.idList).getInt(""));
				if (modelObject == null)
				{
					// In strict mode the first unknown id ends setup with an exception. By then
					// the fields are already assigned and the objects resolved so far remain in
					// the list.
					if (i != 0)
					{
						throw new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("0001");
					}
					this.idList.removeRow(k - j);
					j++;
				}
				else
				{
					// Calls the base add rather than this class's override, because the override
					// would also append an id row although this id already has its row.
					base.@add(modelObject);
				}
			}
		}

		// Returns the pool itself, typed as IUnmodifiableList; no copy is made.
		[global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<TE;>;")]
		public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedObjects()
		{
			return supportedObjects;
		}

		// Replaces the element at index and writes the new element's id into the same row. An
		// element the pool does not contain is rejected with UnsupportedOperationException before
		// anything changes. The element must implement IBIProviderObject to supply its id.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(ITE;)TE;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 35, 113, 171, 105, 108, 155 })]
		public override object @set(int index, object element)
		{
			if (!((global::java.util.List)supportedObjects).contains(element))
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			// The base set runs first, so an invalid index throws while the id table is still
			// unchanged; its result is the replaced element.
			object old = base.@set(index, element);
			// Moves the table cursor to the same row before the id is written into it.
			idList.setRow(index);
			((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)idList).@set("", ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)element).getId());
			return old;
		}

		// Inserts at index in both the list and the table, after the same pool check as set.
		// Elements and rows from index onward shift up by one together, so their pairing holds.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(ITE;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 51, 113, 139, 104, 108, 108, 123 })]
		public override void @add(int index, object element)
		{
			if (!((global::java.util.List)supportedObjects).contains(element))
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			base.@add(index, element);
			idList.insertRow(index);
			// setRow makes the newly inserted row current, so the id below is written into it and
			// not into whatever row the cursor was on.
			idList.setRow(index);
			((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)idList).@set("", ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)element).getId());
		}

		// Appends the element and its id, after the same pool check as set; returns the base add's
		// result.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(TE;)Z")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 65, 113, 139, 104, 107, 107, 123 })]
		public override bool @add(object element)
		{
			if (!((global::java.util.List)supportedObjects).contains(element))
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			int i = base.@add(element) ? 1 : 0;
			idList.appendRow();
			// lastRow puts the cursor on the row just appended, so the id is written there.
			idList.lastRow();
			((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)idList).@set("", ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)element).getId());
			return i != 0;
		}

		// Removes only the first element equal to o, found with indexOf, and goes through
		// remove(int) so the matching id row is deleted too. Returns false and changes nothing
		// when o is absent.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 90, 104, 103, 130, 104 })]
		public override bool @remove(object o)
		{
			int i = indexOf(o);
			if ((i < 0))
			{
				return false;
			}

			@remove(i);
			return true;
		}

		// After the base teardown, drops both references; calls that later use the pool or the id
		// table will then throw a null reference exception.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 103, 102, 103, 103 })]
		public override void destroy()
		{
			base.destroy();
			supportedObjects = null;
			idList = null;
		}

		// Empties the list first and then the id table, which is cleared through its List view.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 113, 102, 107 })]
		public override void clear()
		{
			base.clear();
			((global::java.util.List)idList).clear();
		}
		
		// These explicit java.util and IUnmodifiableList members each pass the call back to this
		// object, either to its own member of the same name or to the AbstractCollection
		// implementation, so callers through any interface reach the same code.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.addAll(int index, global::java.util.Collection collection)
		{
			return this.addAll(index, collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.containsAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).containsAll(collection);
		}

		// Equality and hash code defer to this object's own Equals and GetHashCode.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.Equals(object other)
		{
			return Equals(other);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		int global::java.util.List.GetHashCode()
		{
			return GetHashCode();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::java.util.ListIterator global::java.util.List.listIterator(int index)
		{
			return this.listIterator(index);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.removeAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).removeAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.retainAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).retainAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::java.util.List global::java.util.List.subList(int fromIndex, int toIndex)
		{
			return this.subList(fromIndex, toIndex);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		object[] global::java.util.List.toArray(object[] array)
		{
			return ((global::java.util.AbstractCollection)this).toArray(array);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Collection.containsAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).containsAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Collection.Equals(object other)
		{
			return Equals(other);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		int global::java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Collection.removeAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).removeAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Collection.retainAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).retainAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		object[] global::java.util.Collection.toArray(object[] array)
		{
			return ((global::java.util.AbstractCollection)this).toArray(array);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).containsAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		object[] global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] array)
		{
			return ((global::java.util.AbstractCollection)this).toArray(array);
		}
	}
}
