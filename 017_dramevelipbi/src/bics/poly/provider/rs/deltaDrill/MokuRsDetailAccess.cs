/*
 * Holds detail contexts for the row and column axes plus a sort flag for each axis, and turns
 * those contexts into delta drill requests. The two detail lists start empty and are reachable
 * only through getAxisDetails, which returns the lists themselves rather than copies.
 * newDeltaDrills() converts both lists, rows first, into MokuDeltaDrill objects, and each list
 * yields at most one drill. In that drill, the context whose result and focus nodes are omitted
 * supplies the drilled member and the hierarchy drill level, and the other contexts that have a
 * focus member become extra members.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.rs.deltaDrill 
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess"
	})]
	public class MokuRsDetailAccess : global::java.lang.Object , global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess
	{
		// Scans the contexts in order and skips any with no focus member; a context with more than
		// one focus member throws IllegalStateException. A context that omits result and focus
		// nodes becomes the drill's focus member and replaces any earlier one, so the last such
		// context wins, together with its drill level. Example: contexts X (omit), Y (keep) and Z
		// (no focus members) give one drill with X's member, [Y's member] and X's level. With no
		// omitting context, the shared immutable empty list is returned even if other members were
		// gathered.
		[LineNumberTable(new byte[] { 15, 102, 98, 98, 102, 123, 105, 108, 133, 109, 139, 111, 117, 112, 103, 105, 101, 104, 227, 49, 236, 82, 102, 136, 111 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDetailAccessCharacteristicContext;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/conn/request/deltaDrill/MokuDeltaDrill;>;")]
		public virtual global::java.util.List newDeltaDrills(global::java.util.List details)
		{
			dramevel.ip.bi.bics.poly.provider.conn.request.deltaDrill.MokuDeltaDrillMember focusDrillMember = null;
			// The value -1 survives only when no focus drill member is found, and then no drill is
			// built, so -1 never reaches a MokuDeltaDrill.
			int hierarchyDrillLevel = -1;
			global::java.util.List list = new global::java.util.ArrayList();
			global::java.util.List list2 = new global::java.util.ArrayList();
			global::java.util.Iterator iterator = details.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext memberFilters = (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext)((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext)iterator.next());
				global::java.util.List focusMembers = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext)(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext)memberFilters).getFocusMembers();
				if (focusMembers.isEmpty())
				{
				}
				else
				{
					if (focusMembers.size() > 1)
					{
						throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.IllegalStateException());
					}
					dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember focusMember = (dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember)((global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember)(object)focusMembers.get(0));
					int isContext;
					if (((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext)(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext)memberFilters).omitResultAndFocusNodes())
					{
						isContext = 0;
					}
					else
					{
						isContext = 1;
					}
					int contextMember = isContext;
					dramevel.ip.bi.bics.poly.provider.conn.request.deltaDrill.MokuDeltaDrillMember item = new dramevel.ip.bi.bics.poly.provider.conn.request.deltaDrill.MokuDeltaDrillMember((dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember)(dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember)focusMember, ((dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember)focusMember).getDefaultSelectionPresentation());
					// contextMember is 1 when result and focus nodes are kept, so that member only narrows
					// the drill. When they are omitted, it is the member being drilled into, and
					// its hierarchy drill level goes with it.
					if (contextMember != 0)
					{
						list2.add((object)item);
					}
					else
					{
						hierarchyDrillLevel = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext)(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext)memberFilters).getHierarchyDrillLevel();
						focusDrillMember = item;
					}
				}
			}
			if ((object)focusDrillMember == null)
			{
				return global::java.util.Collections.emptyList();
			}
			// A new mutable ArrayList with exactly one drill, unlike the immutable empty list
			// returned above.
			list.add((object)new dramevel.ip.bi.bics.poly.provider.conn.request.deltaDrill.MokuDeltaDrill(focusDrillMember, list2, hierarchyDrillLevel));
			return list;
		}

		// Both sort flags start false and both detail lists start empty.
		[LineNumberTable(new byte[] { 159, 156, 136, 139, 139, 135, 231, 56 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuRsDetailAccess()
		{
			applySortingRows = false;
			applySortingColumns = false;
			rowsDetails = new global::java.util.ArrayList();
			columnsDetails = new global::java.util.ArrayList();
		}

		// Returns the live list for ROWS or COLUMNS, so contexts the caller adds to it feed the
		// next newDeltaDrills call. Any other axis, including null, throws
		// IllegalArgumentException.
		[LineNumberTable(new byte[] { 159, 168, 107, 135, 107, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Axis;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDetailAccessCharacteristicContext;>;")]
		public virtual global::java.util.List getAxisDetails(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
		{
			if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
			{
				return ((global::dramevel.ip.bi.bics.poly.provider.rs.deltaDrill.MokuRsDetailAccess)this).rowsDetails;
			}

			if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)
			{
				return ((global::dramevel.ip.bi.bics.poly.provider.rs.deltaDrill.MokuRsDetailAccess)this).columnsDetails;
			}

			throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.IllegalArgumentException());
		}

		// Reads the flag for ROWS or COLUMNS; any other axis throws IllegalArgumentException.
		[LineNumberTable(new byte[] { 159, 179, 107, 135, 107, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool applySorting(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
		{
			if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
			{
				return ((global::dramevel.ip.bi.bics.poly.provider.rs.deltaDrill.MokuRsDetailAccess)this).applySortingRows;
			}

			if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)
			{
				return ((global::dramevel.ip.bi.bics.poly.provider.rs.deltaDrill.MokuRsDetailAccess)this).applySortingColumns;
			}

			throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.IllegalArgumentException());
		}

		// Stores the flag for ROWS or COLUMNS. Other axes are ignored without error, although
		// applySorting throws for them.
		[LineNumberTable(new byte[] { 159, 130, 67, 107, 103, 112, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setApplySorting(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis, bool applySorting)
		{
			int value = (applySorting ? true : false) ? 1 : 0;

			if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
			{
				((global::dramevel.ip.bi.bics.poly.provider.rs.deltaDrill.MokuRsDetailAccess)this).applySortingRows = value != 0;
			}
			else
			{
				if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)
				{
					((global::dramevel.ip.bi.bics.poly.provider.rs.deltaDrill.MokuRsDetailAccess)this).applySortingColumns = value != 0;
				}
			}
		}

		// Joins the drills of both axes, rows before columns, into one list presized to hold both.
		// Each axis yields zero or one drill, so the result has zero to two entries.
		[LineNumberTable(new byte[] { 6, 109, 109, 115, 104, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/conn/request/deltaDrill/MokuDeltaDrill;>;")]
		public virtual global::java.util.List newDeltaDrills()
		{
			global::java.util.List rowDeltaDrills = newDeltaDrills(((global::dramevel.ip.bi.bics.poly.provider.rs.deltaDrill.MokuRsDetailAccess)this).rowsDetails);
			global::java.util.List columnDeltaDrills = newDeltaDrills(((global::dramevel.ip.bi.bics.poly.provider.rs.deltaDrill.MokuRsDetailAccess)this).columnsDetails);
			global::java.util.List list = new global::java.util.ArrayList(rowDeltaDrills.size() + columnDeltaDrills.size());
			list.addAll((global::java.util.Collection)rowDeltaDrills);
			list.addAll((global::java.util.Collection)columnDeltaDrills);
			return list;
		}

		// Contexts for the rows axis, handed out live by getAxisDetails(ROWS).
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDetailAccessCharacteristicContext;>;")]
		private global::java.util.List rowsDetails;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDetailAccessCharacteristicContext;>;")]
		private global::java.util.List columnsDetails;

		// Read and written only through applySorting and setApplySorting; newDeltaDrills does not
		// consult either flag.
		private bool applySortingRows;

		private bool applySortingColumns;
	}
}
