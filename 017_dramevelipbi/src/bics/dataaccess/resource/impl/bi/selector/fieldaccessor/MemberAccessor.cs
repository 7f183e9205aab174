/*
 * Reads six integer columns, MEMBER_ID, NODE_PARENT_ID, NODE_TYPE_ID, LEVEL,
 * PRESENTATION_INDEX_FROM and PRESENTATION_INDEX_TO, from a table or structure. The constructor
 * resolves one field accessor per column name up front. Each getter then reads through that
 * accessor, either from a structure the caller passes or from the stored table. For the
 * no-argument getters the table is positioned with setRow, so callers select the row first and
 * then read. Only LEVEL is changed on the way out: it is shifted down by one.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using dramevel.ip.bi.@base.application.service.rfcproxy;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor
{
    public class MemberAccessor : global::java.lang.Object
    {
        /// <summary>
        /// Used by setRow and the no-argument getters. Only the IRfcTable constructor sets it; it
        /// stays null when the IRfcStructure constructor is called directly, so such an instance
        /// supports only the getters that take a structure.
        /// </summary>
        private readonly global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable m_table;
        
        /// <summary>
        /// The accessors are created once from the column names and reused for every row, and for
        /// every passed structure that has those columns.
        /// </summary>
        [ModifiersAttribute((Modifiers)18)]
        private global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor memberId;
        
        [ModifiersAttribute((Modifiers)18)]
        private global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor parentId;
        
        [ModifiersAttribute((Modifiers)18)]
        private global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor nodeTypeId;
        
        [ModifiersAttribute((Modifiers)18)]
        private global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor level;
        
        [ModifiersAttribute((Modifiers)18)]
        private global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor presentationIndexFrom;
        
        [ModifiersAttribute((Modifiers)18)]
        private global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor presentationIndexTo;
        
        /// <summary>
        /// Chains to the structure constructor first, treating the table as a structure so the
        /// accessors are resolved, then keeps the table for row-based reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        159, 175, 105, 103})]
        public MemberAccessor(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table) : 
                this(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) table))
        {
            this .m_table = table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        159, 184, 104, 113, 113, 113, 113, 113, 
        113})]
        public MemberAccessor(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure table) : 
                base()
        {
            // Accessors are resolved here, so the later reads do not look up columns by name.
            this.memberId = table.createFieldAccessor("MEMBER_ID");
            this.parentId = table.createFieldAccessor("NODE_PARENT_ID");
            this.nodeTypeId = table.createFieldAccessor("NODE_TYPE_ID");
            this.level = table.createFieldAccessor("LEVEL");
            this.presentationIndexFrom = table.createFieldAccessor("PRESENTATION_INDEX_FROM");
            this.presentationIndexTo = table.createFieldAccessor("PRESENTATION_INDEX_TO");
        }

        public virtual global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable getTable()
        {
            return this.m_table;
        }

        /// <summary>
        /// The no-argument getters read through this same table object, so call this first to
        /// choose which row they see.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        15, 108})]
        public virtual void setRow(int row)
        {
            ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable) this.m_table).setRow(((int) row));
        }

        /// <summary>
        /// Reads from the given structure rather than the stored table, so it needs no setRow call
        /// and also works on instances without a table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)75)]
        public virtual int getMemberId(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure)
        {
            return ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) structure).getInt(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor) this.memberId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)84)]
        public virtual int getMemberId()
        {
            return ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) this.m_table).getInt(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor) this.memberId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)94)]
        public virtual int getParentMemberId(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure)
        {
            return ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) structure).getInt(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor) this.parentId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)103)]
        public virtual int getParentMemberId()
        {
            return ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) this.m_table).getInt(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor) this.parentId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)113)]
        public virtual int getNodeTypeId(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure)
        {
            return ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) structure).getInt(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor) this.nodeTypeId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)122)]
        public virtual int getNodeTypeId()
        {
            return ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) this.m_table).getInt(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor) this.nodeTypeId));
        }

        /// <summary>
        /// Returns the stored LEVEL minus one. For example, a stored 1 reads as 0 and a stored 3
        /// reads as 2, so levels count from zero when the stored values count from one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)132)]
        public virtual int getLevel(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure)
        {
            return ((int) (((int) (((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) structure).getInt(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor) this.level)) - 1))));
        }

        /// <summary>
        /// Applies the same shift by one as the structure variant, but to the table's current row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)141)]
        public virtual int getLevel()
        {
            return ((int) (((int) (((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) this.m_table).getInt(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor) this.level)) - 1))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)151)]
        public virtual int getPresentationIndexFrom(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure)
        {
            return ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) structure).getInt(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor) this.presentationIndexFrom));
        }

        /// <summary>
        /// Like the other no-argument getters, this gives a meaningful value only after setRow has
        /// positioned the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)160)]
        public virtual int getPresentationIndexFrom()
        {
            return ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) this.m_table).getInt(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor) this.presentationIndexFrom));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)170)]
        public virtual int getPresentationIndexTo(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure)
        {
            return ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) structure).getInt(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor) this.presentationIndexTo));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)179)]
        public virtual int getPresentationIndexTo()
        {
            return ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) this.m_table).getInt(((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor) this.presentationIndexTo));
        }
    }
}
