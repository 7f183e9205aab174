/*
 * Builds a fixed snapshot of work statuses from an RFC structure. The constructor reads the
 * POSSIBLE_STATUS table into a sorted, locked list of WorkStatus objects. It then looks up the
 * CURRENT_STATUS entry in that list by its ID. After construction the getters only read the
 * fields. The explicit interface methods pass through to the public getters, so callers that use
 * the interface get the same objects.
 */
using dramevel.ip.bi.@base.application.service.rfcproxy;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus;
using System;
using System.Runtime.CompilerServices;
using java;
using java.util;
using dramevel.ip.bi.@base.application.@base.impl;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.dataarea.workstatus
{
	[Modifiers(Modifiers.Super)]
	public sealed class WorkStatusInformation : java.lang.Object, IWorkStatusInformation
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IWorkStatusContext context;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IModifiableListBase availableStatusses;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private WorkStatus workStatus;

		public WorkStatus getWorkStatus()
		{
			return workStatus;
		}

		public IModifiableListBase getAvailableWorkStatuses()
		{
			return availableStatusses;
		}

		[LineNumberTable(new byte[] { 159, 164, 104, 103, 108, 102, 119, 101, 103, 103, 237, 61, 232, 69, 107, 140, 109, 125, 102, 103, 101, 141 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal WorkStatusInformation(DataArea dataArea, IRfcStructure rfc, IWorkStatusContext context2)
		{
			this.context = context2;
			IRfcTable table = rfc.getTable("POSSIBLE_STATUS");
			// Moves the cursor before the first row, so the nextRow loop below also visits the
			// first row.
			table.beforeFirstRow();
			// The table's row count sets the size passed to the list factory, so an empty table
			// gives an empty list.
			this.availableStatusses = ModifiableList.createModifiableList(dataArea.getSessionAnchor(), ((java.util.List) table).size());
			while (table.nextRow())
			{
				IRfcTableRow tableRow = table.getTableRow();
				WorkStatus toAdd = new WorkStatus(tableRow);
				((IModifiableList) this.availableStatusses).add(toAdd);
			}
			// Sorts by WorkStatus's natural ordering before locking, so the stored order is fixed
			// from here on.
			Collections.sort((java.util.List) this.availableStatusses);
			// The list is locked only after it has been filled and sorted.
			this.availableStatusses.setLocked(true);
			IRfcStructure structure = rfc.getStructure("CURRENT_STATUS");
			// Looks up the list entry whose ID matches the current status. A null result means
			// none of the possible statuses has that ID.
			WorkStatus toAdd2 = (WorkStatus) ((IUnmodifiableList) this.availableStatusses).get(structure.getString("ID"));
			if (toAdd2 != null)
			{
				this.workStatus = toAdd2;
			}
			else
			{
				// With no match, a separate WorkStatus is built from the structure. In that case
				// getWorkStatus returns an object that is not in getAvailableWorkStatuses.
				this.workStatus = new WorkStatus(structure);
			}
		}

		public IWorkStatusContext getContext()
		{
			return this.context;
		}


		[LineNumberTable((ushort) 1)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		IWorkStatus IWorkStatusInformation.getWorkStatus()
		{
			return getWorkStatus();
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 1)]
		IUnmodifiableList IWorkStatusInformation.getAvailableWorkStatuses()
		{
			return getAvailableWorkStatuses();
		}
	}
}
