/*
 * Lets a consumer add keyfigure members to a query-view structure, but only when the structure's
 * provider implements IProviderQvStructureAddKeyfigure and reports that it supports this. The
 * constructor checks that support and, only then, builds a ModifiableAddedMemberList over the
 * provider's member list and subscribes to its state changes; every event received is passed on to
 * the structure. getStructureMemberCandidates rebuilds the candidate wrappers from the provider
 * and keeps them in a field, which updateMemberCandidates later edits in place, so
 * getStructureMemberCandidates has to run first. Adding a member puts it in the list and then
 * notifies the query view.
 */
using System;
using System.Runtime.CompilerServices;
using java.util;
using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.structure
{
	using JavaObject = java.lang.Object;
	using IQvStructureFormulaInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvStructureFormulaInternal;
	using IQvStructureAddKeyfigureCapability = dramevel.ip.bi.bics.dataaccess.consumer.queryview.structure.IQvStructureAddKeyfigureCapability;
	using IQvStructureMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember;
	using IQvStructureMemberCandidate = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberCandidate;
	using EventTypes = dramevel.ip.bi.@base.application.@base.EventTypes;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;
	using IEvent = dramevel.ip.bi.@base.@event.IEvent;
	using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
	using IProviderQvStructureAddKeyfigure = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureAddKeyfigure;
	using IProviderQvStructureMember = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember;
	using IProviderQvStructureMemberCandidate = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureMemberCandidate;

	/// <summary>
	/// Capability implementation for adding keyfigures to a structure
	/// 
	/// </summary>
	public class QvStructureAddKeyfigureCapability : JavaObject, IQvStructureAddKeyfigureCapability, IEventListener
	{
		/// <summary>
		/// The structure. </summary>
		private QvStructure structure;

		/// <summary>
		/// A modifiable list of the members that are added to this structure. </summary>
		private ModifiableAddedMemberList membersList;

		/// <summary>
		/// List of structure member candidates that can be added to this structure. </summary>
		private List candidates;

		/// <summary>
		/// Both conditions must hold: the provider structure implements the add-keyfigure
		/// interface, and it reports support. Any other provider yields false.
		/// </summary>
		public virtual bool supportsAddStructureMember()
		{
			if (structure.getProviderStructure() is IProviderQvStructureAddKeyfigure && ((IProviderQvStructureAddKeyfigure) structure.getProviderStructure()).supportsAddKeyfigure())
			{
				return true;
			}

			return false;
		}

		public QvStructureAddKeyfigureCapability(QvStructure structure)
		{
			QvStructureAddKeyfigureCapability _this = this;
			this.structure = structure;
			// supportsAddStructureMember reads this.structure, so the assignment above must come
			// first. Without support, membersList stays null, getAddedStructureMembers returns
			// null and removeStructureMember returns false.
			if (supportsAddStructureMember() == true)
			{
				IProviderQvStructureAddKeyfigure addKeyfigureProv = (IProviderQvStructureAddKeyfigure) structure.getProviderStructure();
				// The list wraps the provider's own member list and is given the class object of
				// IQvStructureFormulaInternal and the owning structure.
				membersList = new ModifiableAddedMemberList(structure.getSessionAnchor(), addKeyfigureProv.getStructureMemberList(), ikvm.runtime.Util.getClassFromType(typeof(IQvStructureFormulaInternal)), structure);
				// Registering both for list-level STATE_CHANGED events and for per-object state
				// changes routes both kinds through onEvent to the structure.
				membersList.registerEventListener(EventTypes.STATE_CHANGED, this);
				membersList.registerListObjectStateChangedListener(this);
			}

		}



		/// <summary>
		/// The guard checks only the provider's type, not supportsAddKeyfigure. The candidate is
		/// cast to IQvStructureMember, so a candidate that is not one throws InvalidCastException.
		/// </summary>
		public virtual void addStructureMember(IQvStructureMemberCandidate structureMember)
		{
			if (structure.getProviderStructure() is IProviderQvStructureAddKeyfigure)
			{
				membersList.add((IQvStructureMember) structureMember);
				// The notification follows the list change so the query view sees the member
				// already added.
				structure.getQueryView().notifyStructureMemberSetupChanged();
			}
		}


		public virtual List getStructureMemberCandidates()
		{
			// Each call replaces the cached field with a fresh list, and updateMemberCandidates
			// edits only the latest one. When the provider lacks the interface, the result is
			// empty.
			candidates = new ArrayList();

			if (structure.getProviderStructure() is IProviderQvStructureAddKeyfigure)
			{
				List providerCandidates = ((IProviderQvStructureAddKeyfigure) structure.getProviderStructure()).getStructureMemberCandidates();
				//FindBugs: missing null check - no need to check for null as stated in the providerInterface (null can never be returned).

				Iterator iterator = providerCandidates.iterator();
				while (iterator.hasNext())
				{
					IProviderQvStructureMember provCandidate = (IProviderQvStructureMember) iterator.next();
					// Each provider candidate gets a new wrapper bound to this structure, in the
					// provider's order.
					QvStructureMemberCandidate candidate = new QvStructureMemberCandidate(structure, provCandidate);
					candidates.add(candidate);
				}
			}
			return candidates;
		}

		public virtual void onEvent(IEvent @event)
		{
			structure.onEvent(@event);
		}

		public virtual IModifiableList getAddedStructureMembers()
		{
			return membersList;
		}



		public virtual bool removeStructureMember(IQvStructureMemberCandidate memberCandidate)
		{
			// Evaluation stops early: false when no list exists or the candidate is not in it,
			// otherwise the result of remove.
			return membersList != null && membersList.contains(memberCandidate) && membersList.remove(memberCandidate);
		}



		/// <summary>
		/// Replaces o in the cached candidates with a new wrapper around the provider candidate
		/// whose name matches the name of o's provider object, ignoring case. For example, a member
		/// named "Revenue" matches a provider candidate "REVENUE".
		/// </summary>
		public virtual void updateMemberCandidates(IQvStructureMember o)
		{
			List provCandidates = ((IProviderQvStructureAddKeyfigure) structure.getProviderStructure()).getStructureMemberCandidates();

			//FindBugs: missing null check - no need to check for null as stated in the providerInterface (null can never be returned).

			IProviderQvStructureMemberCandidate provCandidate = null;
			Iterator iterator = provCandidates.iterator();
			while (iterator.hasNext())
			{
				IProviderQvStructureMember provCandidateIt = (IProviderQvStructureMember) iterator.next();
				// The first match ends the search. o must implement IObjectProviderAccess, and its
				// provider object must be an IProviderQvStructureMember.
				if (((IProviderQvStructureMember) ((IObjectProviderAccess) o).getProviderObject()).getName().Equals(provCandidateIt.getName(), StringComparison.OrdinalIgnoreCase))
				{
					provCandidate = (IProviderQvStructureMemberCandidate) provCandidateIt;
					break;
				}
			}


			//Exchange object in list
			int index = candidates.lastIndexOf(o);
			// The new wrapper goes back at o's old position. For example, with [A, o, B], index is
			// 1, removal leaves [A, B], and inserting at 1 gives [A, new, B].
			candidates.remove(o);

			//Create new member
			QvStructureMemberCandidate newCandidate = new QvStructureMemberCandidate(structure, (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember)provCandidate);
			candidates.add(index, newCandidate);

		}
	}
}
