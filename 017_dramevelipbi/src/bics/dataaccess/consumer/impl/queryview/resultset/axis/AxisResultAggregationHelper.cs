/*
 * Prepares data for one characteristic on a result-set axis: the members of up to two query-view
 * structures that sit after that characteristic on the same axis, and the hierarchy display levels
 * of those members. All the work happens in the constructor. It reads structure 1 and then
 * structure 0 from the query view and collects their members from the axis. For structures with an
 * active hierarchy, it records each member's display level by scanning axis tuples. Each member
 * list ends up with at least one entry, so callers can combine them as a cross product whose size
 * getTuplesToInsert gives. getStructureMembers returns the lists in the order the two structures
 * appear on the axis.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
    using Map = java.util.Map;
    using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
    using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
    using RsAxisTupleBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase;
    using RsAxisTupleElementBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElementBase;

    public class AxisResultAggregationHelper : java.lang.Object
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)] private RsAxisGeneric axis;
        [Modifiers(Modifiers.Private | Modifiers.Final)] private QvCharacteristic characteristic;
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)] private java.util.List structure1Members;
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)] private java.util.List structure2Members;
        /// <summary>
        /// Maps each member to its display level. It is created only once a structure with an
        /// active hierarchy is seen and stays null otherwise, which getDisplayLevel treats as level
        /// 0 for every member.
        /// </summary>
        [Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;Ljava/lang/Integer;>;")]
        private Map hierarchicalInformation;
        /// <summary>
        /// True only when both structures lie on this axis and structure 0 comes before structure
        /// 1; it decides which list getStructureMembers returns for index 0.
        /// </summary>
        private bool structure1inFront;

        [LineNumberTable(new byte[]
        {
            159, 178, 104, 103, 103, 135, 107, 107, 103, 103, 108, 104, 127, 3, 127, 28, 104, 101, 109,
            14, 232, 69, 147, 108, 104, 127, 3, 104, 101, 109, 14, 232, 69, 179, 112, 141, 112, 141
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AxisResultAggregationHelper(RsAxisGeneric axis, QvCharacteristic characteristic)
        {
            this.axis = axis;
            this.characteristic = characteristic;
            IQueryViewInternal queryView = axis.getQueryView();
            structure1Members = new java.util.ArrayList();
            structure2Members = new java.util.ArrayList();
            hierarchicalInformation = null;
            structure1inFront = false;
            IQvStructureInternal structure;
            java.util.Iterator iterator;
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member;
            // Structure 1 is handled first and exists only when the query view has two structures;
            // its members go to structure2Members.
            if (queryView.countStructures() == 2)
            {
                structure = queryView.getStructure(1);
                // Only a structure on the same axis and positioned after the characteristic
                // contributes members; otherwise its list stays empty.
                if ((object)structure.getAxis() == (object)axis.getAxis() && structure.getIndex() > characteristic.getIndex())
                {
                    structure1inFront = ((object)queryView.getStructure(0).getAxis() == (object)structure.getAxis() &&
                                          queryView.getStructure(0).getIndex() < structure.getIndex())
                        ? true : false;
                    iterator = axis.getMembersIterator(structure);
                    while (iterator.hasNext())
                    {
                        member = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)iterator.next();
                        structure2Members.add(member);
                    }
                }

                // This is called even when no members were collected. With a count of 0, the
                // target size equals the current map size, so the tuple scan does not run, though
                // the map may still be created.
                storeStructureMemberHierarchyPositions(axis, structure, structure2Members.size());
            }

            if (queryView.countStructures() >= 1)
            {
                structure = queryView.getStructure(0);
                if ((object)structure.getAxis() == (object)axis.getAxis() && structure.getIndex() > characteristic.getIndex())
                {
                    iterator = axis.getMembersIterator(structure);
                    while (iterator.hasNext())
                    {
                        member = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)iterator.next();
                        structure1Members.add(member);
                    }
                }

                storeStructureMemberHierarchyPositions(axis, structure, structure1Members.size());
            }
            // An empty list gets one null entry so that getTuplesToInsert never multiplies by
            // zero. For example, 3 members and no second structure give 3 times 1 = 3 tuples.
            if (structure1Members.isEmpty())
            {
                structure1Members.add((object) null);
            }

            if (structure2Members.isEmpty())
            {
                structure2Members.add((object) null);
            }
        }

        [LineNumberTable(94)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual int getTuplesToInsert()
        {
            return structure1Members.size()*structure2Members.size();
        }

        [Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
        internal virtual java.util.List getStructureMembers(int index)
        {
            // With structure1inFront false, index 0 gives structure2Members and index 1 gives
            // structure1Members; any other index returns null.
            if (index == 0)
                return !structure1inFront ? structure2Members : structure1Members;
            return index != 1 ? null : !structure1inFront ? structure1Members : structure2Members;
        }

        [LineNumberTable(new byte[]
        {
            28, 123, 107, 139, 110, 103, 101, 108, 109, 104, 249, 60, 249, 71
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void storeStructureMemberHierarchyPositions(RsAxisGeneric rsAxis,
            IQvStructureInternal structure, int memberCount)
        {
            // Skips structures without an assigned, active hierarchy. The cast assumes the
            // structure also implements IQvCharacteristic.
            if (!structure.isHierarchyAssigned() ||
                !((IQvCharacteristic) structure).getHierarchy().isActive())
                return;
            if (hierarchicalInformation == null)
                hierarchicalInformation = new java.util.HashMap();
            // The scan stops once the map has grown by memberCount entries or the tuples run out.
            // A member seen again only overwrites its level without growing the map, so repeats
            // keep the scan going. For memberCount 4 and an empty map, it reads tuples until four
            // distinct members are stored.
            int targetSize = hierarchicalInformation.size() + memberCount;
            java.util.Iterator iterator = rsAxis.getTuplesIterator();
            while (iterator.hasNext() && targetSize > hierarchicalInformation.size())
            {
                RsAxisTupleBase tuple = (RsAxisTupleBase) iterator.next();
                RsAxisTupleElementBase element = tuple.getElement(structure.getIndex());
                IQvCharacteristicMember member = element.getCharacteristicMember();
                // Stores the level of the tuple's element at the structure's index; a later tuple
                // with the same member replaces the earlier level.
                hierarchicalInformation.put(member, java.lang.Integer.valueOf(element.getDisplayLevel()));
            }
        }

        public virtual RsAxisGeneric getAxis()
        {
            return axis;
        }

        public virtual QvCharacteristic getCharacteristic()
        {
            return characteristic;
        }

        [Signature("()Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;Ljava/lang/Integer;>;")]
        internal virtual Map getHierarchicalInformation()
        {
            return hierarchicalInformation;
        }

        [LineNumberTable(new byte[] {70, 124, 154})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte getDisplayLevel(IQvCharacteristicMember member)
        {
            // Members with no recorded level report 0, and so does every member when no active
            // hierarchy was found. byteValue keeps only the low 8 bits of the stored integer.
            if (hierarchicalInformation == null || !hierarchicalInformation.containsKey(member))
                return 0;
            return (byte) ((java.lang.Integer) hierarchicalInformation.get(member)).byteValue();
        }
    }
}
