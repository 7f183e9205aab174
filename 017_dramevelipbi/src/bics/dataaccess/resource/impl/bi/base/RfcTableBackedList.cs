/*
 * Keeps a list of elements and a backing RFC table in step, so that each list edit is repeated on
 * the table row at the same index. Every element added or set must be an
 * IRfcStructureBackedObject; its current structure's fields are copied into a freshly inserted
 * table row, and the element is then rebound to that row as its new container. Both removal paths
 * end in remove(int), which drops the table row before the base list entry. The list indexes and
 * the table row indexes must therefore stay aligned for every mutation.
 */
using System;
using System.Data.SqlTypes;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base
{
	[IKVM.Attributes.Signature("<E:Ljava/lang/Object;>Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<TE;>;"
		)]
	public class RfcTableBackedList : dramevel.ip.bi.@base.application.@base.impl.ModifiableList, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, java.util.Collection, java.util.List
	{
		/// <summary>
		/// Table that mirrors the list row for row; position i in the list is meant to match row i
		/// here, and it is never reassigned after construction.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcTable;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			159, 170, 104, 104, 103})]
		public RfcTableBackedList(dramevel.ip.bi.@base.service.session.ISessionAnchor application
			, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcTable)
		{
			// The session anchor goes to the base list's setup before the table is stored; nothing
			// here reads the table during setup.
			setup(application, 0);
			this.rfcTable = rfcTable;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			60, 109})]
		[IKVM.Attributes.Signature("(I)TE;")]
		public override object @remove(int index)
		{
			// The table row goes first, then the base entry at the same index, so both shrink
			// together and later indexes shift down by one in each.
			rfcTable.removeRow(index);
			return base.@remove(index);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			159, 180, 107, 159, 0, 168, 103, 135, 108, 141, 
			135, 103})]
		[IKVM.Attributes.Signature("(ITE;)V")]
		public override void @add(int index, object element)
		{
			// Non-structure-backed elements are rejected with a runtime exception carrying the
			// element, before either the list or the table is touched.
			if (!(element is IRfcStructureBackedObject))
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
				throw new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidRfcProxyObject"
					, new object[] {
					element});
			}
			// Unlike add(object), the base list is updated here before the table row is inserted.
			base.@add(index, element);
			IRfcStructureBackedObject rfcStructureBackedObject = (IRfcStructureBackedObject
				) element;
			// The element's current container is read before it is rebound, because its field
			// values are the source for the new row.
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure = rfcStructureBackedObject.getRfcContainer(
				);
			// Inserting at the same index as the list keeps later rows aligned: adding at 1 to a
			// 3-row table shifts rows 1 and 2 to 2 and 3, just as the list shifts.
			rfcTable.insertRow(index);
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow row = rfcTable.getTableRow(index);
			row.setCorrespondingFields(structure);
			// From here on the element is backed by the table row rather than its former
			// structure, so later changes to it go through the table.
			rfcStructureBackedObject.setNewRfcContainer(row);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			10, 107, 223, 0, 103, 135, 107, 107, 140, 135, 
			135})]
		[IKVM.Attributes.Signature("(TE;)Z")]
		public override bool @add(object o)
		{
			// Same type check as add(int, object); nothing is changed when it fails.
			if (!(o is IRfcStructureBackedObject))
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
				throw new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidRfcProxyObject"
					, new object[] {
					o});
			}
			IRfcStructureBackedObject rfcStructureBackedObject = (IRfcStructureBackedObject
				) o;
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure = rfcStructureBackedObject.getRfcContainer(
				);
			// appendRow adds the row at the end, and lastRow positions the table on it so the
			// no-argument getTableRow returns that new row. The base add runs last, after the
			// element is rebound.
			rfcTable.appendRow();
			rfcTable.lastRow();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow row = rfcTable.getTableRow();
			row.setCorrespondingFields(structure);
			rfcStructureBackedObject.setNewRfcContainer(row);
			return base.@add(o);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			34, 107, 223, 0, 103, 135, 141, 108, 141, 135, 
			135})]
		[IKVM.Attributes.Signature("(ITE;)TE;")]
		public override object @set(int index, object element)
		{
			if (!(element is IRfcStructureBackedObject))
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
				throw new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidRfcProxyObject"
					, new object[] {
					element});
			}
			IRfcStructureBackedObject rfcStructureBackedObject = (IRfcStructureBackedObject
				) element;
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure = rfcStructureBackedObject.getRfcContainer(
				);
			// Replacing is done as remove then insert at the same index: with 4 rows and index 2,
			// row 2 is dropped (3 rows left) and a blank row is inserted back at 2, so the other
			// rows keep their positions.
			rfcTable.removeRow(index);
			rfcTable.insertRow(index);
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow row = rfcTable.getTableRow(index);
			row.setCorrespondingFields(structure);
			rfcStructureBackedObject.setNewRfcContainer(row);
			// The base set returns the element previously at this index, which becomes this
			// method's result.
			return base.@set(index, element);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			69, 104, 103, 130, 104})]
		public override bool @remove(object o)
		{
			// Lookup goes through the list, not the table, so the element is found by the list's
			// own equality rules.
			int index = indexOf(o);
			if (index < 0)
			{
				return false;
			}
			// Calls remove(int) so the matching table row is removed too. Only the first match is
			// removed.
			remove(index);
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			82, 102, 107})]
		public override void clear()
		{
			// The list is emptied first, then every table row from 0 up to the table's own current
			// size, e.g. removeRows(0, 3) for a 3-row table.
			base.clear();
			rfcTable.removeRows(0, rfcTable.size());
		}

		/// <summary>
		/// This and the following explicit interface members only forward to the class's public
		/// methods, so each interface view behaves the same as the class.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		bool java.util.List.addAll(int a, java.util.Collection b)
		{
			return this.addAll(a, b);
		}

		[IKVM.Attributes.HideFromJava]
		bool java.util.List.containsAll(java.util.Collection a)
		{
			return this.containsAll(a);
		}

		[IKVM.Attributes.HideFromJava]
		bool java.util.List.Equals(object a)
		{
			return Equals(a);
		}

		[IKVM.Attributes.HideFromJava]
		int java.util.List.GetHashCode()
		{
			return GetHashCode();
		}

		[IKVM.Attributes.HideFromJava]
		java.util.ListIterator java.util.List.listIterator(int a)
		{
			return this.listIterator(a);
		}

		[IKVM.Attributes.HideFromJava]
		bool java.util.List.removeAll(java.util.Collection a)
		{
			return this.removeAll(a);
		}

		[IKVM.Attributes.HideFromJava]
		bool java.util.List.retainAll(java.util.Collection a)
		{
			return this.retainAll(a);
		}

		[IKVM.Attributes.HideFromJava]
		java.util.List java.util.List.subList(int a, int b)
		{
			return this.subList(a, b);
		}

		[IKVM.Attributes.HideFromJava]
		object[] java.util.List.toArray(object[] a)
		{
			return this.toArray(a);
		}

		[IKVM.Attributes.HideFromJava]
		bool java.util.Collection.containsAll(java.util.Collection a)
		{
			return this.containsAll(a);
		}

		[IKVM.Attributes.HideFromJava]
		bool java.util.Collection.Equals(object a)
		{
			return Equals(a);
		}

		[IKVM.Attributes.HideFromJava]
		int java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[IKVM.Attributes.HideFromJava]
		bool java.util.Collection.removeAll(java.util.Collection a)
		{
			return this.removeAll(a);
		}

		[IKVM.Attributes.HideFromJava]
		bool java.util.Collection.retainAll(java.util.Collection a)
		{
			return this.retainAll(a);
		}

		[IKVM.Attributes.HideFromJava]
		object[] java.util.Collection.toArray(object[] a)
		{
			return this.toArray(a);
		}

		[IKVM.Attributes.HideFromJava]
		bool dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(java.util.Collection a)
		{
			return this.containsAll(a);
		}

		[IKVM.Attributes.HideFromJava]
		object[] dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] a)
		{
			return this.toArray(a);
		}
	}
}
