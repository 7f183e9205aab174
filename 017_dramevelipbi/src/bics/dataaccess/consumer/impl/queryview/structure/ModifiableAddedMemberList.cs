/*
 * Keeps the list of members added to a query-view structure and keeps that structure in step with
 * it. Each typed add also updates the structure's consumer map, notifies the query view that the
 * structure member setup changed, and updates the add-key-figure capability's member candidates.
 * The state-restore hooks read a DOM element's "alternativeName" attribute, add the first
 * structure candidate whose name occurs in it, and remove candidates that the saved state no
 * longer lists. Untyped list calls are bridged to the typed adds, and the explicit interface
 * members forward java.util List and Collection calls to the base list implementations.
 */
using System;
#pragma warning disable 109
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.structure
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.base.IStateDomListExtension" })]
	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/ObjectListWithProviderObjects<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvStructureMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/base/IStateDomListExtension;")]
	public class ModifiableAddedMemberList : ObjectListWithProviderObjects, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomListExtension, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList, global::java.util.Collection, global::java.util.List
	{
		// Cast to QvStructure in the constructor, so passing any other IQvStructure implementation
		// fails there with an InvalidCastException.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private
			| global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvStructure structure;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;Ljava/lang/Class<+Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/IObjectProviderAccess;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvStructure;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 178, 107, 109 })]
		public ModifiableAddedMemberList(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, java.util.List providerList, java.lang.Class objectsClass, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure structure)
			: base(sessionAnchor, providerList, objectsClass)
		{
			this.structure = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvStructure)structure;
		}

		// The structure is updated and notified before the element enters the base list, so the
		// notification runs while this list does not yet hold o. These updates run even when the
		// base add returns false.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 40, 108, 112, 118, 104 })]
		public virtual bool add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember o)
		{
			structure.updateConsumerMap(o);
			structure.getQueryView().notifyStructureMemberSetupChanged();
			((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.structure.QvStructureAddKeyfigureCapability)structure.getAddKeyfigureCapability()).updateMemberCandidates(o);
			int @base = (base.add((object)o) ? 1 : 0);
			return @base != 0;
		}

		// Removes only the first equal element, by index through the base remove(int), and returns
		// false with no change when indexOf gives -1.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 50, 104, 103, 104, 130 })]
		public override bool remove(object o)
		{
			int i = ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).indexOf(o);
			if (i >= 0)
			{
				((ObjectListWithProviderObjects)this).remove(i);
				return true;
			}
			return false;
		}

		// The outcome depends only on the reader's "alternativeName" attribute and the current
		// candidates. A candidate matches when its alternative name occurs as a substring of the
		// attribute. Example: with attribute "Sales Revenue" and candidates "Cost" then "Revenue",
		// "Cost" fails, "Revenue" matches and is added. An earlier candidate named "Rev" would be
		// picked instead.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 184, 113, 102, 120, 127, 14, 104, 229, 61, 232, 70, 120, 104, 108, 240, 
61, 232, 69 })]
		public virtual void createInstance(string name, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser, dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
		{
			java.util.List structureMemberCandidates = this.structure.getAddKeyfigureCapability().getStructureMemberCandidates();
			// Matches are collected here and added only after the candidate loop ends, so add,
			// which also updates the capability's candidates, runs after iteration over the
			// candidate list is finished.
			java.util.ArrayList arrayList = new java.util.ArrayList();
			java.util.Iterator iterator = structureMemberCandidates.iterator();
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberCandidate qvStructureMemberCandidate;
			while (iterator.hasNext())
			{
				qvStructureMemberCandidate = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberCandidate)iterator.next();
				// The attribute is read again on every pass but yields the same value each time.
				string alternativeName = domReader.getAttributeString("alternativeName");
				string candidateName = qvStructureMemberCandidate.getAlternativeName();
				global::java.lang.CharSequence charSequence;
				charSequence.__ref = candidateName;
				if (java.lang.String.instancehelper_contains(alternativeName, charSequence))
				{
					((java.util.List)arrayList).add((object)qvStructureMemberCandidate);
					// The loop stops at the first match, so at most one candidate is collected.
					break;
				}
			}
			iterator = ((java.util.List)arrayList).iterator();
			while (iterator.hasNext())
			{
				qvStructureMemberCandidate = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberCandidate)iterator.next();
				// The candidate is cast to IQvStructureMember, so a candidate that is not also a
				// member throws here. add already updates the consumer map and notifies, so the
				// next two lines repeat both steps for the same candidate.
				add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember)qvStructureMemberCandidate);
				this.structure.updateConsumerMap(qvStructureMemberCandidate);
				this.structure.getQueryView().notifyStructureMemberSetupChanged();
			}
		}

		// Unlike add(o), this overload inserts into the base list first and only then updates and
		// notifies the structure, so the notification sees the new element in place.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 32, 104, 108, 112, 118 })]
		public virtual void add(int index, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember element)
		{
			base.add(index, (object)element);
			structure.updateConsumerMap(element);
			structure.getQueryView().notifyStructureMemberSetupChanged();
			((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.structure.QvStructureAddKeyfigureCapability)structure.getAddKeyfigureCapability()).updateMemberCandidates(element);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 9, 119, 141 })]
		public virtual void objectNotListedInDom(object @object, bool defaultState)
		{
			// An added candidate that the saved state no longer lists is removed from this list.
			if (@object is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberCandidate && ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).contains(@object))
			{
				// This goes through remove(object) above, which drops the first equal entry and
				// does not touch the structure or its candidates.
				remove(@object);
			}
		}

		// This acts only when index lies inside the list and that slot holds null. Example: with
		// size 3, index 3 returns false, and index 1 holding null runs createInstance and returns
		// true even if nothing matched. Any match is appended by add, not placed at index.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 126, 131, 120, 110, 130 })]
		public virtual bool setStateFromDom(int index, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser, dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
		{
			int @base = (defaultState ? 1 : 0);
			if (((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).size() > index && ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).get(index) == null)
			{
				createInstance("", parser, domReader, @base != 0);
				return true;
			}
			return false;
		}

		// Success is judged by growth of the list. Example: with size 2 before, a matched
		// candidate makes the size 3 and returns true; if nothing matched, the size stays 2 and it
		// returns false.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 124, 163, 103, 106 })]
		public virtual bool setStateFromDom(string name, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser, dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
		{
			int @base = (defaultState ? 1 : 0);
			int sizeBefore = ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).size();
			createInstance(name, parser, domReader, @base != 0);
			if (sizeBefore < ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).size())
			{
				return true;
			}
			return false;
		}

		// Bridge for untyped callers: the cast routes them to the typed overload so that the
		// structure updates still run, and a non-member argument throws InvalidCastException.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public
			| global::IKVM.Attributes.Modifiers.Synthetic
			| global::IKVM.Attributes.Modifiers.Bridge)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public override void add(int i, object o)
		{
			add(i, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember)o);
		}

		// Same bridging for append: untyped adds reach the typed add(o) and its structure updates.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public
			| global::IKVM.Attributes.Modifiers.Synthetic
			| global::IKVM.Attributes.Modifiers.Bridge)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override bool add(object o)
		{
			return add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember)o);
		}

		// These explicit interface members only forward to the ModifiableList or
		// AbstractCollection implementations and add no behavior of their own.
		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.List.addAll(int a, java.util.Collection b)
		{
			return ((global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).addAll(a, b);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.List.containsAll(java.util.Collection a)
		{
			return ((java.util.AbstractCollection)this).containsAll(a);
		}

		// Equality and hashing fall through to this object's own Equals and GetHashCode.
		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.List.Equals(object a)
		{
			return Equals(a);
		}

		[global::IKVM.Attributes.HideFromJava]
		int global::java.util.List.GetHashCode()
		{
			return GetHashCode();
		}

		[global::IKVM.Attributes.HideFromJava]
		java.util.ListIterator global::java.util.List.listIterator(int a)
		{
			return ((global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).listIterator(a);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.List.removeAll(java.util.Collection a)
		{
			return ((java.util.AbstractCollection)this).removeAll(a);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.List.retainAll(java.util.Collection a)
		{
			return ((java.util.AbstractCollection)this).retainAll(a);
		}

		[global::IKVM.Attributes.HideFromJava]
		java.util.List global::java.util.List.subList(int a, int b)
		{
			return ((global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).subList(a, b);
		}

		[global::IKVM.Attributes.HideFromJava]
		object[] global::java.util.List.toArray(object[] a)
		{
			return ((java.util.AbstractCollection)this).toArray(a);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.Collection.containsAll(java.util.Collection a)
		{
			return ((java.util.AbstractCollection)this).containsAll(a);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.Collection.Equals(object a)
		{
			return Equals(a);
		}

		[global::IKVM.Attributes.HideFromJava]
		int global::java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.Collection.removeAll(java.util.Collection a)
		{
			return ((java.util.AbstractCollection)this).removeAll(a);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.Collection.retainAll(java.util.Collection a)
		{
			return ((java.util.AbstractCollection)this).retainAll(a);
		}

		[global::IKVM.Attributes.HideFromJava]
		object[] global::java.util.Collection.toArray(object[] a)
		{
			return ((java.util.AbstractCollection)this).toArray(a);
		}

		[global::IKVM.Attributes.HideFromJava]
		bool global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(java.util.Collection a)
		{
			return ((java.util.AbstractCollection)this).containsAll(a);
		}

		[global::IKVM.Attributes.HideFromJava]
		object[] global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] a)
		{
			return ((java.util.AbstractCollection)this).toArray(a);
		}
	}

}
#pragma warning restore 109
