/*
 * Attaches hierarchy members to single cells of CSV-backed relational records, keyed by one long
 * that packs a record index and a field's column position. The constructor builds on an existing
 * record set's provider, records and lookup list. set, isHierarchicalElement and
 * getHierarchyMember work on whichever record the inherited index currently points to, so callers
 * must position that index first. clear instead sweeps across record indexes for one field.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.relational;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.csv
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IHierarchicalRecordsSupport" })]
    public class CSVHierarchicalRecords : CSVRelationalRecords, IHierarchicalRecordsSupport, IRecords
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/Map<Ljava/lang/Long;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/memberaccess/IRelationalMember;>;")]
        private Map hierarchicalRecords;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 168, 122, 118 })]
        public CSVHierarchicalRecords(CSVRelationalRecords referenceRecords)
            : base(referenceRecords.getCsvProvider(), referenceRecords.records, referenceRecords.lookupList)
        {
            // The initial capacity is set to the record count as a starting size; the map still
            // grows if more cells are set.
            int size = this.records.size();
            this.hierarchicalRecords = new HashMap(size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 4, 119, 115 })]
        private Long getHashForField(IField field)
        {
            // The field must be registered in fieldPositionMap, otherwise the lookup yields null
            // and unboxing it fails. Example: with index 0 and the field at position 5 the key is
            // 5.
            int position = ((Integer)this.fieldPositionMap.get(field)).intValue();
            return Long.valueOf(this.getHash(this.index, position));
        }

        // Flattens the record and field into one number, with the record in the upper 32 bits and
        // the field in the lower 32 bits. For example, record 2 and field 3 give (2<<32)+3.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(60)]
        private long getHash(int record, int field)
        {
            // The cast to long gives room for both values without overlap.
            return ((long)record << 32) + (field & 0xFFFFFFFFL);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 179, 104, 110 })]
        public virtual void set(IField field, IRelationalMember member)
        {
            var hashForField = this.getHashForField(field);

            // Replaces any member set earlier for the same record and field.
            this.hierarchicalRecords.put(hashForField, member);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 185, 104 })]
        public virtual bool isHierarchicalElement(IField field)
        {
            var hashForField = this.getHashForField(field);

            // Uses containsKey rather than a null check, so a cell stored with a null member still
            // counts as hierarchical.
            return this.hierarchicalRecords.containsKey(hashForField);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 191, 104 })]
        public virtual IRelationalMember getHierarchyMember(IField field)
        {
            var hashForField = this.getHashForField(field);

            // Yields null when no member has been set for this record and field.
            return (IRelationalMember)this.hierarchicalRecords.get(hashForField);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 20, 103, 119, 110, 237, 61, 242, 69 })]
        public virtual void clear(IField field)
        {
            // Walks record indexes from 0 through records.size() inclusive and removes this
            // field's key at each one, so the field loses its hierarchy members on every row while
            // other fields keep theirs; remove simply skips keys that are absent.
            for (var i = 0; i <= this.records.size(); i++)
            {
                var position = ((Integer)this.fieldPositionMap.get(field)).intValue();
                var hashForField = Long.valueOf(this.getHash(i, position));

                this.hierarchicalRecords.remove(hashForField);
            }
        }
    }
}
