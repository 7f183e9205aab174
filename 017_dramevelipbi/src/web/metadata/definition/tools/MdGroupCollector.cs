/*
 * Collects metadata groups into a storage keyed by group name. It either builds a new Group from
 * the given fields or adds an existing one, and it can sort the storage and copy its contents into
 * an array. The storage decides what happens to a second group with the same name and in what
 * order getGroups returns the groups.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.metadata.impl;
using dramevel.ip.bi.web.metadata.definition.common;

namespace dramevel.ip.bi.web.metadata.definition.tools
{
    using IMetadataProvider = dramevel.ip.bi.web.metadata.definition.IMetadataProvider;
    using IMdGroup = dramevel.ip.bi.metadata.IMdGroup;
    using OrderedUniqueMdGroupStorage = dramevel.ip.bi.metadata.impl.OrderedUniqueMdGroupStorage;
    using MdItemClass = dramevel.ip.bi.metadata.MdItemClass;
    using Group = dramevel.ip.bi.web.metadata.definition.common.Group;

    public class MdGroupCollector : java.lang.Object
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)] private OrderedUniqueMdGroupStorage groupStorage;

        [LineNumberTable(new byte[] {159, 151, 136, 11})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MdGroupCollector()
        {
            groupStorage = new OrderedUniqueMdGroupStorage();
        }

        [LineNumberTable(new byte[] {159, 171, 113, 109})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdGroup[] getGroups()
        {
            // The array is sized to the storage's current count before toArray fills it.
            IMdGroup[] groups = new IMdGroup[groupStorage.size()];
            groupStorage.toArray(groups);
            return groups;
        }

        [LineNumberTable(new byte[] {159, 177, 107})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void sort()
        {
            // Reorders the storage itself, so it affects getGroups calls made afterwards.
            groupStorage.sort();
        }

        [LineNumberTable(new byte[] {159, 138, 131, 119, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdGroup addNewGroup(IMetadataProvider mdProvider, string name, string caption, string description, string captionKey,
            string descriptionKey, int deliveryVersion, bool isVisible, IMdGroup mdGroup, MdItemClass mdItemClass)
        {
            // The second constructor argument is always null here. The new group is stored under
            // its name and returned to the caller.
            IMdGroup group = new Group(mdProvider, null, name, caption, description, captionKey, descriptionKey, deliveryVersion, isVisible, mdGroup, mdItemClass);
            addGroup(group);
            return group;
        }

        [LineNumberTable(new byte[] {159, 166, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdGroup addNewGroup(IMetadataProvider mdProvider, Group group)
        {
            addGroup(group);
            return group;
        }

        [LineNumberTable(new byte[] {159, 156, 115})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addGroup(IMdGroup group)
        {
            // The key is read from the group at insertion, so a null group fails when its name is
            // read.
            groupStorage.addElement(group.getName(),group);
        }
    }
}
