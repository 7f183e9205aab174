/*
 * Holds the characteristic mappings that belong to one QvMapping and rejects any entry that links
 * the wrong query views or reuses a characteristic already mapped. The constructor stores the
 * owning mapping and sets the list up under the session anchor of that mapping's specification.
 * set and both add overloads run isValidMapping before delegating to ModifiableList. The
 * object-typed overloads cast and forward to the typed ones. writeStateIntoDom later serializes
 * the entries as source and target names. The explicit List, Collection and IUnmodifiableList
 * members forward straight to the base list or AbstractCollection.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl
{
	
	
	[Modifiers(Modifiers.Super)]
	[Signature("Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IQvCharacteristicMapping;>;")]
	internal sealed class QvCharacteristicMappingList : ModifiableList, IUnmodifiableList, Collection, List
	{
		
		
		/// <summary>
		/// Owning mapping. Validation reads the primary blending source from its specification and
		/// the target query view from it directly, each time a check runs.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private QvMapping mapping;
		
		
		[LineNumberTable(new byte[]
		{
			159, 157, 104, 103, 114
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal QvCharacteristicMappingList(QvMapping mapping)
		{
			this.mapping = mapping;
			// The session anchor is taken from the argument's specification, so the list is set up
			// under the same session as the mapping it belongs to.
			this.setup(mapping.getSpecification().getSessionAnchor(), 0);
		}
		
		
		/// <summary>
		/// Returns normally when the candidate is accepted. Otherwise it throws
		/// UnsupportedOperationException, and the message names the rule that failed. Callers run
		/// it before changing the list, so a rejected element leaves the list unchanged.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 181, 120, 113, 144, 113, 144, 127, 1, 
			144, 123, 240, 53, 235, 78
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void isValidMapping(IQvCharacteristicMapping mapping)
		{
			// The candidate's own source and target are checked against the views, then compared
			// with the mappings already in the list. Characteristics are compared by reference,
			// not by name.
			if (mapping.getPrimaryCharacteristic().getQueryView() != this.mapping.getSpecification().getPrimaryBlendingSource())
			{
				throw Throwable.__unmap(new UnsupportedOperationException("Source characteristic needs to belong to the primary blending source"));
			}
			if (mapping.getSecondaryCharacteristic().getQueryView() != this.mapping.getSecondaryQueryView())
			{
				throw Throwable.__unmap(new UnsupportedOperationException("Target characteristic needs to belong to the target query view of the mapping"));
			}
			// Enforces a one-to-one pairing. If the list holds A→X, then adding A→Y fails on the
			// source and adding B→X fails on the target. The scan includes every current entry.
			// Under set, that also means the entry being replaced, so replacing A→X with A→Y at
			// the same index is rejected.
			Iterator iterator = this.iterator();
			while (iterator.hasNext())
			{
				IQvCharacteristicMapping iqvCharacteristicMapping = (IQvCharacteristicMapping)iterator.next();
				if (iqvCharacteristicMapping.getPrimaryCharacteristic() == mapping.getPrimaryCharacteristic())
				{
					throw Throwable.__unmap(new UnsupportedOperationException("Source characteristic is already contained in another mapping"));
				}
				if (iqvCharacteristicMapping.getSecondaryCharacteristic() == mapping.getSecondaryCharacteristic())
				{
					throw Throwable.__unmap(new UnsupportedOperationException("Target characteristic is already contained in another mapping"));
				}
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			159, 176, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IQvCharacteristicMapping set(int index, IQvCharacteristicMapping element)
		{
			// Validation runs before base.set, so when it throws, the old element at index stays
			// in place.
			this.isValidMapping(element);
			return (IQvCharacteristicMapping)base.set(index, element);
		}
		
		
		[LineNumberTable(new byte[]
		{
			159, 164, 103, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void add(int index, IQvCharacteristicMapping element)
		{
			this.isValidMapping(element);
			base.add(index, element);
		}
		
		
		[LineNumberTable(new byte[]
		{
			159, 170, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool add(IQvCharacteristicMapping element)
		{
			this.isValidMapping(element);
			// Returns whatever ModifiableList.add reports once the element has passed validation.
			return base.add(element);
		}
		
		
		/// <summary>
		/// Writes one CHARACTERISTIC_MAPPINGS node with a CHARACTERISTIC_MAPPING child per entry.
		/// Each child holds SOURCE and TARGET, taken from the characteristics' getName values in
		/// list order. An empty list writes nothing, not even the wrapper node.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			6, 107, 107, 120, 107, 118, 118, 230, 60, 
			232, 70, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void writeStateIntoDom(IDomWriter domWriter, long wsTimestamp)
		{
			if (!this.isEmpty())
			{
				domWriter.addNode("CHARACTERISTIC_MAPPINGS");
				Iterator iterator = this.iterator();
				while (iterator.hasNext())
				{
					IQvCharacteristicMapping iqvCharacteristicMapping = (IQvCharacteristicMapping)iterator.next();
					domWriter.addNode("CHARACTERISTIC_MAPPING");
					domWriter.addNode("SOURCE", iqvCharacteristicMapping.getPrimaryCharacteristic().getName());
					domWriter.addNode("TARGET", iqvCharacteristicMapping.getSecondaryCharacteristic().getName());
					// Closes the CHARACTERISTIC_MAPPING opened above. The addNode calls without a
					// value and these nodeCompleted calls must stay paired, or later nodes nest in
					// the wrong parent.
					domWriter.nodeCompleted();
				}
				domWriter.nodeCompleted();
			}
		}
		
		/// <summary>
		/// Object-typed entry points cast to IQvCharacteristicMapping and forward, so untyped
		/// callers are validated too. An element of another type fails at the cast with
		/// InvalidCastException.
		/// </summary>
		[LineNumberTable((ushort)1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object set(int index, object element)
		{
			return this.set(index, (IQvCharacteristicMapping)element);
		}
		
		[LineNumberTable((ushort)1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void add(int index, object element)
		{
			this.add(index, (IQvCharacteristicMapping)element);
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable((ushort)1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool add(object element)
		{
			return this.add((IQvCharacteristicMapping)element);
		}

		/// <summary>
		/// These interface members route each call to the base list or AbstractCollection
		/// implementation.
		/// </summary>
		[HideFromJava]
		bool List.addAll(int index, Collection collection)
		{
			return base.addAll(index, collection);
		}

		[HideFromJava]
		bool List.containsAll(Collection collection)
		{
			return ((AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		bool List.Equals(object other)
		{
			return Equals(other);
		}

		[HideFromJava]
		int List.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		ListIterator List.listIterator(int index)
		{
			return base.listIterator(index);
		}

		[HideFromJava]
		bool List.removeAll(Collection collection)
		{
			return ((AbstractCollection)this).removeAll(collection);
		}

		[HideFromJava]
		bool List.retainAll(Collection collection)
		{
			return ((AbstractCollection)this).retainAll(collection);
		}

		[HideFromJava]
		List List.subList(int fromIndex, int toIndex)
		{
			return base.subList(fromIndex, toIndex);
		}

		[HideFromJava]
		object[] List.toArray(object[] array)
		{
			return ((AbstractCollection)this).toArray(array);
		}

		[HideFromJava]
		bool Collection.containsAll(Collection collection)
		{
			return ((AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		bool Collection.Equals(object other)
		{
			return Equals(other);
		}

		[HideFromJava]
		int Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		bool Collection.removeAll(Collection collection)
		{
			return ((AbstractCollection)this).removeAll(collection);
		}

		[HideFromJava]
		bool Collection.retainAll(Collection collection)
		{
			return ((AbstractCollection)this).retainAll(collection);
		}

		[HideFromJava]
		object[] Collection.toArray(object[] array)
		{
			return ((AbstractCollection)this).toArray(array);
		}

		[HideFromJava]
		bool IUnmodifiableList.containsAll(Collection collection)
		{
			return ((AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		object[] IUnmodifiableList.toArray(object[] array)
		{
			return ((AbstractCollection)this).toArray(array);
		}
	}
}
