/*
 * Holds the blend mappings of a blend specification and writes them to XML. Every typed or untyped
 * add and set runs checkMappingContained first, which throws UnsupportedOperationException when an
 * entry already in the list has the same secondary query view object, so entries added through
 * these methods never share a secondary view. writeStateIntoDom walks the list in order and emits
 * one MAPPING node per entry, with its target view's name, kind and state, plus its characteristic
 * pairs when there are any. The remaining interface members forward to the inherited collection
 * code.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl
{
    /// <summary>
    /// Sealed and internal, and its only constructor is internal, so only code in this assembly can
    /// build one, and it must pass the owning QvBlendSpecification.
    /// </summary>
    [Signature("Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<Lcom/sap/ip/bi/bics/dataacce" +
        "ss/consumer/queryview/blending/IQvMapping;>;")]
    [Modifiers(IKVM.Attributes.Modifiers.Super)]
    internal sealed class QvMappingList : dramevel.ip.bi.@base.application.@base.impl.ModifiableList, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, java.util.Collection, java.util.List
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 159, 104, 109})]
        internal QvMappingList(dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl.QvBlendSpecification @out)
        {
            // setup receives the session anchor of the owning specification and 0, not the
            // specification object itself.
            this.setup(@out.getSessionAnchor(), 0);
        }

        /// <summary>
        /// Each addNode here is paired with a nodeCompleted, while addElement writes a finished
        /// child. Example: one mapping whose secondary view Q is a plain query with two
        /// characteristic pairs gives MAPPINGS, then MAPPING with its type, then TARGET holding Q
        /// with type QUERY and a STATE element, then CHARACTERISTIC_MAPPINGS with two
        /// CHARACTERISTIC_MAPPING children, each holding SOURCE and TARGET. An empty list writes
        /// only an empty MAPPINGS node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 190, 107, 120, 107, 118, 135, 113, 123, 113,
                    116, 134, 112, 107, 127, 1, 107, 119, 119, 230,
                    60, 233, 70, 134, 230, 43, 235, 87, 102})]
        internal void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter writer, long schemeId)
        {
            // The root node is opened once and is closed by the last nodeCompleted, after all
            // entries.
            writer.addNode("MAPPINGS");
            java.util.Iterator iterator = ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping mappingEntry = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)iterator.next();
                writer.addNode("MAPPING");
                // The mapping kind is written as the name of its enum constant.
                writer.addNodeAttribute("type", ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)mappingEntry).getType().name());
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)mappingEntry).getSecondaryQueryView();
                // TARGET holds the secondary query view's name; its type attribute and its STATE
                // element are written before the nodeCompleted that closes it.
                writer.addNode("TARGET", ((dramevel.ip.bi.@base.application.@base.IObject)queryView).getName());
                // A view that implements IBlendedQueryView is tagged BLENDED_QUERY and any other
                // view is tagged QUERY.
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl.QvBlendSpecification.SourceType mapTarget_SourceType = !(queryView is dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQueryView) ? dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl.QvBlendSpecification.SourceType.QUERY : dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl.QvBlendSpecification.SourceType.BLENDED_QUERY;
                writer.addNodeAttribute("type", mapTarget_SourceType.name());
                // The view is cast to IStateSerializer, so a secondary view that does not
                // implement that interface makes this cast throw InvalidCastException. Otherwise
                // its state XML is embedded as the STATE element.
                writer.addElement("STATE", ((dramevel.ip.bi.@base.service.xml.IStateSerializer)(object)queryView).getStateXml(98L));
                // TARGET is closed before the characteristic pairs are written, so the pairs sit
                // beside it under MAPPING and not inside it.
                writer.nodeCompleted();
                // The wrapper node is omitted when there are no pairs, so a reader must treat a
                // missing CHARACTERISTIC_MAPPINGS node as an empty set.
                if (!((java.util.List)((dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)mappingEntry).getCharacteristicMappings()).isEmpty())
                {
                    writer.addNode("CHARACTERISTIC_MAPPINGS");
                    java.util.Iterator iterator2 = ((java.util.List)((dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)mappingEntry).getCharacteristicMappings()).iterator();
                    while (iterator2.hasNext())
                    {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvCharacteristicMapping characteristicMapping = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvCharacteristicMapping)iterator2.next();
                        writer.addNode("CHARACTERISTIC_MAPPING");
                        // SOURCE is the name of the primary characteristic and TARGET the name of
                        // the secondary one.
                        writer.addElement("SOURCE", characteristicMapping.getPrimaryCharacteristic().getName());
                        writer.addElement("TARGET", characteristicMapping.getSecondaryCharacteristic().getName());
                        writer.nodeCompleted();
                    }
                    // This closes CHARACTERISTIC_MAPPINGS, and the next nodeCompleted closes
                    // MAPPING.
                    writer.nodeCompleted();
                }
                writer.nodeCompleted();
            }
            // This closes MAPPINGS and balances the addNode at the start.
            writer.nodeCompleted();
        }

        /// <summary>
        /// A linear scan, so each add or set costs one pass over the list. The comparison is by
        /// object identity of the secondary query views, not by Equals, so two distinct view
        /// objects with the same name both pass. On an empty list the loop body never runs and the
        /// argument is not inspected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 182, 120, 113, 11, 232, 69})]
        private void checkMappingContained(dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping mapping)
        {
            java.util.Iterator iterator = ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping mappingEntry = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)iterator.next();
                if ((object)((dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)mappingEntry).getSecondaryQueryView() == (object)((dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)mapping).getSecondaryQueryView())
                    throw java.lang.Throwable.__unmap((System.Exception)new java.lang.UnsupportedOperationException());
            }
        }

        /// <summary>
        /// The check runs before base.set, so a rejected mapping leaves the list unchanged. The
        /// result is whatever base.set returns, cast to IQvMapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 177, 103})]
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping @set(int index, dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping mapping)
        {
            this.checkMappingContained(mapping);
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)base.set(index, (object)mapping);
        }

        /// <summary>
        /// Validation comes first, so a rejected insert at an index changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 165, 103, 104})]
        public void add(int index, dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping mapping)
        {
            this.checkMappingContained(mapping);
            base.add(index, (object)mapping);
        }

        /// <summary>
        /// Validation comes first, so a rejected append changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 171, 103})]
        public bool add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping mapping)
        {
            this.checkMappingContained(mapping);
            return base.add((object)mapping);
        }

        /// <summary>
        /// These untyped overloads are reached through java.util.List. Each casts its argument to
        /// IQvMapping, so an argument of another type throws InvalidCastException, and then calls
        /// the typed method, so the duplicate check also applies to callers that hold the list as a
        /// plain List.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        public override object set(int i, object obj)
        {
            return this.set(i, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        public override void add(int i, object obj)
        {
            this.add(i, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        public override bool add(object obj)
        {
            return this.add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping)obj);
        }

        /// <summary>
        /// The explicit interface members from here on forward to the AbstractList,
        /// AbstractCollection or ModifiableList code this class inherits, and none of them calls
        /// checkMappingContained itself.
        /// </summary>
        [HideFromJava]
        bool java.util.List.addAll(int n, java.util.Collection c)
        {
            return ((java.util.AbstractList)this).addAll(n, c);
        }

        [HideFromJava]
        bool java.util.List.containsAll(java.util.Collection c)
        {
            return ((java.util.AbstractCollection)this).containsAll(c);
        }

        /// <summary>
        /// Equals and GetHashCode for both java.util.List and java.util.Collection go to the
        /// class's own Equals and GetHashCode, so every interface view of the list agrees on them.
        /// </summary>
        [HideFromJava]
        bool java.util.List.Equals(object o)
        {
            return Equals(o);
        }

        [HideFromJava]
        int java.util.List.GetHashCode()
        {
            return GetHashCode();
        }

        [HideFromJava]
        java.util.ListIterator java.util.List.listIterator(int n)
        {
            return ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).listIterator(n);
        }

        [HideFromJava]
        bool java.util.List.removeAll(java.util.Collection c)
        {
            return ((java.util.AbstractCollection)this).removeAll(c);
        }

        [HideFromJava]
        bool java.util.List.retainAll(java.util.Collection c)
        {
            return ((java.util.AbstractCollection)this).retainAll(c);
        }

        [HideFromJava]
        java.util.List java.util.List.subList(int n, int i)
        {
            return ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this).subList(n, i);
        }

        [HideFromJava]
        object[] java.util.List.toArray(object[] array)
        {
            return ((java.util.AbstractCollection)this).toArray(array);
        }

        [HideFromJava]
        bool java.util.Collection.containsAll(java.util.Collection Collection)
        {
            return ((java.util.AbstractCollection)this).containsAll(Collection);
        }

        [HideFromJava]
        bool java.util.Collection.Equals(object obj)
        {
            return Equals(obj);
        }

        [HideFromJava]
        int java.util.Collection.GetHashCode()
        {
            return GetHashCode();
        }

        [HideFromJava]
        bool java.util.Collection.removeAll(java.util.Collection Collection)
        {
            return ((java.util.AbstractCollection)this).removeAll(Collection);
        }

        [HideFromJava]
        bool java.util.Collection.retainAll(java.util.Collection Collection)
        {
            return ((java.util.AbstractCollection)this).retainAll(Collection);
        }

        [HideFromJava]
        object[] java.util.Collection.toArray(object[] objectArray)
        {
            return ((java.util.AbstractCollection)this).toArray(objectArray);
        }

        /// <summary>
        /// The containsAll and toArray of IUnmodifiableList share the same collection code as the
        /// List and Collection versions.
        /// </summary>
        [HideFromJava]
        bool dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(java.util.Collection c)
        {
            return ((java.util.AbstractCollection)this).containsAll(c);
        }

        [HideFromJava]
        object[] dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] array)
        {
            return ((java.util.AbstractCollection)this).toArray(array);
        }
    }
}
