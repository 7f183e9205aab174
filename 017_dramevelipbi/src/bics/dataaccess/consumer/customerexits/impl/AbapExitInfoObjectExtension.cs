/*
 * Loads master-data values for a single info object through a remote function call and caches them
 * per presentation and member name. The constructor reads a presentation table and keeps only the
 * rows whose info object name matches this one. It maps each row to a standard Presentation found
 * by name, or to a custom one that carries the row's id. prepareForMasterDataAccess sends one call
 * for whatever member/presentation pairs are not cached yet. getMemberValue reads from the cache
 * and falls back to a one-member load when an entry is missing.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.consumer.customerexits.impl
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;
	using HashMap = java.util.HashMap;
	using List = java.util.List;
	using Map = java.util.Map;
	using IInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;
	using BiStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilder;
	using BiStringBuilderFactory = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;
	using Modifiers = IKVM.Attributes.Modifiers;

	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension"})]
	public class AbapExitInfoObjectExtension : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string infoObjectName;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy;
		// Presentations of this info object only, in table order; getExitPresentations hands out
		// this same list.
		private java.util.List presentations;
		// Indexed by the presentation id from the table; slots for ids that belong to other info
		// objects stay null.
		private dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[] presentationsById;
		// One map per presentation id, from member name to value string; each map is created on
		// first use and never removed except by destroy.
		private java.util.Map[] membersByPresentation;
		// One-element lists that getMemberValue creates once and then reuses, overwriting element
		// 0 on each call.
		private java.util.ArrayList singleMemberCollection;
		private java.util.ArrayList singlePresentationCollection;

		[LineNumberTable(new byte[]{159, 182, 104, 103, 103, 167, 130, 102, 101, 104, 103, 226, 61, 232, 72, 113, 110, 142, 102, 101, 114, 105, 104, 105, 135, 159, 21, 110, 234, 54, 235, 77})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AbapExitInfoObjectExtension(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy, string infoObjectName, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable presentationTable) : base()
		{
			this.infoObjectName = infoObjectName;
			this.rfcProxy = rfcProxy;
			AbapPresentationFieldAccessor accessor = new AbapPresentationFieldAccessor(presentationTable);
			// The first pass scans every row, including rows for other info objects, to size the
			// id-indexed arrays: ids 0, 3 and 7 give maxId 7 and arrays of length 8.
			int maxId = 0;
			presentationTable.beforeFirstRow();
			int id;
			while (presentationTable.nextRow())
			{
				id = accessor.getId(presentationTable);
				if (id > maxId)
				{
					maxId = id;
				}
			}
			// The initial capacity is the total row count, which covers the matching rows.
			presentations = new java.util.ArrayList(((List)presentationTable).size());
			presentationsById = new dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[maxId + 1];
			membersByPresentation = new Map[maxId + 1];
			presentationTable.beforeFirstRow();
			while (presentationTable.nextRow())
			{
				// The second pass must rewind first, because the scan above left the table
				// positioned after its last row.
				if (java.lang.String.instancehelper_equals(infoObjectName, accessor.getInfoObjectName(presentationTable)))
				{
					string name = accessor.getName(presentationTable);
					id = accessor.getId(presentationTable);
					// A name that is not a known standard presentation becomes a custom
					// presentation that keeps the table id; getPresentationId returns that id
					// directly.
					dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.@get(name);
					if (presentation == null)
					{
						presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.createCustomPresentation(name, accessor.getText(presentationTable), accessor.getMaxValueLength(presentationTable), accessor.isKeyPresentation(presentationTable), accessor.isTextPresentation(presentationTable), accessor.isForDisplay(presentationTable), accessor.treatAsAttribute(presentationTable), id);
					}
					presentations.add(presentation);
					presentationsById[id] = presentation;
				}
			}
		}

		// Drops the presentation list, the id lookup and every cached value map.
		internal virtual void destroy()
		{
			presentations = null;
			presentationsById = null;
			membersByPresentation = null;
		}

		// Custom presentations report their stored id. Standard ones are found by reference
		// identity in presentationsById, so the result is the id they were registered under.
		// Returns -1 when the presentation was never registered for this info object.
		[LineNumberTable(new byte[]{28, 107, 137, 111, 110, 2, 232, 69})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int getPresentationId(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			if (presentation.isCustomPresentation())
			{
				return presentation.getCustomId();
			}
			for (int index = 0, count = presentationsById.Length; index < count; index++)
			{
				if (presentationsById[index] == presentation)
				{
					return index;
				}
			}
			return -1;
		}

		[LineNumberTable(new byte[]{54, 109, 109, 167, 101, 108, 105, 229, 61, 232, 70, 99, 136, 141, 101, 142, 99, 108, 105, 108, 159, 9, 99, 229, 58, 236, 74, 135, 237, 48, 236, 85, 104, 193, 114, 183, 105, 110, 108, 114, 108, 104, 103, 238, 59, 236, 75, 142, 105, 107, 103, 104, 112, 152, 232, 60, 236, 72, 168, 110, 105, 135, 101, 107, 107, 110, 142, 174, 118, 101, 113, 8, 235, 69, 113, 127, 1, 133, 255, 3, 45, 236, 88, 118, 103, 106, 110, 142, 104, 125, 30, 236, 58, 239, 77})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void prepareForMasterDataAccess(java.util.Collection infoObjectMembers, java.util.Collection presentations)
		{
			// Both arrays are indexed by presentation id, so an index here equals the id of the
			// presentation stored in that slot.
			dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[] requested = new dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[presentationsById.Length];
			bool[] missing = new bool[presentationsById.Length];
			java.util.Iterator presentationIterator = presentations.iterator();
			int presentationId;
			while (presentationIterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation) presentationIterator.next();
				presentationId = getPresentationId(presentation);
				requested[presentationId] = presentation;
			}
			int lastMemberIndex = -1;
			java.util.Iterator memberIterator = infoObjectMembers.iterator();
			IInfoObjectMember[] membersToLoad = new IInfoObjectMember[infoObjectMembers.size()];
			while (memberIterator.hasNext())
			{
				IInfoObjectMember member = (IInfoObjectMember) memberIterator.next();
				bool loaded = true;
				// A member needs loading as soon as any requested presentation lacks it. Each
				// presentation that lacks at least one member is flagged in missing.
				for (int index = 0; index < requested.Length; index++)
				{
					if (requested[index] != null)
					{
						presentationId = getPresentationId(requested[index]);
						if (membersByPresentation[presentationId] == null || !membersByPresentation[presentationId].containsKey(member.getName()))
						{
							loaded = false;
							missing[index] = true;
						}
					}
				}
				if (!loaded)
				{
					// Compacts the members to load into the front of the array; a member's
					// position here is the member id sent to and returned by the remote function.
					membersToLoad[(lastMemberIndex += 1)] = member;
				}
			}
			// Every pair is already cached, so no remote call is made.
			if (lastMemberIndex < 0)
			{
				return;
			}
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function = rfcProxy.createFunctionWithoutGracefulFailure("BICS_CONS_MD_EXIT_GET_VALUES");
			function.getImportingParameters().set("I_INFO_OBJECT_NAME", infoObjectName);
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tables = function.getTablesParameters();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable presentationTable = tables.getTable("I_T_PRESENTATIONS");
			// Only presentations flagged as missing are sent. For example, if member A is cached
			// for id 2 but not for id 5, only id 5 is listed.
			for (int index = 0; index < requested.Length; index++)
			{
				if (requested[index] != null && missing[index])
				{
					presentationId = getPresentationId(requested[index]);
					if (presentationId >= 0)
					{
						presentationTable.appendRow();
						presentationTable.set("ID", presentationId);
					}
				}
			}
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable memberNameTable = function.getImportTableParameter("I_T_MEMBER_NAMES");
			AbapMemberNameFieldAccessor memberNameAccessor = new AbapMemberNameFieldAccessor(memberNameTable);
			// Adds one row per member to load and fills each with its index and name; the cursor
			// starts on the first row and moves down as each row is filled.
			memberNameTable.appendRows(lastMemberIndex + 1);
			memberNameTable.firstRow();
			for (int index = 0; index <= lastMemberIndex; index++)
			{
				memberNameTable.set(memberNameAccessor.id, index);
				memberNameTable.set(memberNameAccessor.name, membersToLoad[index].getName());
				memberNameTable.nextRow();
			}
			function.execute();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable valueTable = function.getExportTableParameter("E_T_MEMBER_VALUES");
			AbapValueFieldAccessor valueAccessor = new AbapValueFieldAccessor(valueTable);
			valueTable.beforeFirstRow();
			// Each result row names a member id and a presentation id. The member id indexes
			// membersToLoad, so it must stay within 0..lastMemberIndex.
			while (valueTable.nextRow())
			{
				int memberIndex = valueAccessor.getMemberId(valueTable);
				presentationId = valueAccessor.getPresentationId(valueTable);
				if (membersByPresentation[presentationId] == null)
				{
					membersByPresentation[presentationId] = new java.util.HashMap();
				}
				// A set concatenate flag marks a value split over several rows. Rows flagged "ab"
				// and "cd" followed by an unflagged "ef" store "abcdef", and the loop leaves the
				// cursor on the unflagged row.
				if (valueAccessor.concatenate(valueTable))
				{
					BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(AbapExitInfoObjectExtension).TypeHandle), 750);
					while (valueAccessor.concatenate(valueTable))
					{
						builder.append(valueAccessor.getValue(valueTable));
						valueTable.nextRow();
					}
					builder.append(valueAccessor.getValue(valueTable));
					membersByPresentation[presentationId].put(membersToLoad[memberIndex].getName(), builder.resolveAndRelease());
				}
				else
				{
					membersByPresentation[presentationId].put(membersToLoad[memberIndex].getName(), valueAccessor.getValue(valueTable));
				}
			}
			// Any requested pair that returned no row is stored as an empty string. That records
			// it as loaded, so later calls do not fetch it again.
			foreach (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation in requested)
			{
				if (presentation != null)
				{
					presentationId = getPresentationId(presentation);
					if (membersByPresentation[presentationId] == null)
					{
						membersByPresentation[presentationId] = new java.util.HashMap();
					}
					for (int index = 0; index <= lastMemberIndex; index++)
					{
						if (!membersByPresentation[presentationId].containsKey(membersToLoad[index].getName()))
						{
							membersByPresentation[presentationId].put(membersToLoad[index].getName(), "");
						}
					}
				}
			}
		}

		public virtual java.util.Collection getExitPresentations()
		{
			return presentations;
		}

		[LineNumberTable(new byte[]{160, 113, 98, 104, 167, 109, 153, 134, 107, 108, 109, 108, 141, 110, 110, 178, 109, 249, 69})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getMemberValue(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Returns null for a presentation that is not registered for this info object.
			// Otherwise a cache miss triggers a load of just this member and presentation, and the
			// cache is read again.
			string value = null;
			int presentationId = getPresentationId(presentation);
			if (presentationId >= 0)
			{
				if (membersByPresentation[presentationId] != null)
				{
					value = (string) membersByPresentation[presentationId].get(member.getName());
				}
				if (value == null)
				{
					if (singleMemberCollection == null)
					{
						singleMemberCollection = new java.util.ArrayList(1);
						singleMemberCollection.add(null);
						singlePresentationCollection = new java.util.ArrayList(1);
						singlePresentationCollection.add(null);
					}
					singleMemberCollection.set(0, member);
					singlePresentationCollection.set(0, presentation);
					prepareForMasterDataAccess(singleMemberCollection, singlePresentationCollection);
				}
				if (membersByPresentation[presentationId] != null)
				{
					value = (string) membersByPresentation[presentationId].get(member.getName());
				}
			}
			return value;
		}
	}

}
#pragma warning restore 1591
