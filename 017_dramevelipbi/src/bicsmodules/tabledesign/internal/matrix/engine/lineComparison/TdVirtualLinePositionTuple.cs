/*
 * Specialises the positioned line group for tuple lines. Each group is always typed TUPLE and also
 * carries a parent line number and a TdTupleLineType. The constructor passes init false to the
 * base, stores these two values, and only then fills the line array, which makes the overridden
 * createPriorityLine produce VirtualPriorityLineTuple entries. Those entries use the base
 * position-then-creation-priority order, except when two tuple lines share a position but differ
 * in parent or tuple type. In that case parent line number and tuple-type priority decide.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison
{
    using java;
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
    using IKVM.Attributes;
    
    
    [Modifiers(Modifiers.Super)]
    internal sealed class TdVirtualLinePositionTuple : TdVirtualLinePosition
    {
        
        /// <summary>
        /// Read at comparison time by every line of this group through its outerTuple reference.
        /// </summary>
        [Modifiers(Modifiers.Final)]
        internal int parentLineNumber;
        
        [Modifiers(Modifiers.Final)]
        internal TdTupleLineType tupleLineType;
        
        [LineNumberTable(new byte[] {
                159, 155, 112, 103, 104, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TdVirtualLinePositionTuple(TdPosition position, TdLineRangeContainer lines, int parentLineNumber, TdTupleLineType tupleLineType) : 
                base(position, lines, TdLineType.TUPLE, false)
        {
            this.parentLineNumber = parentLineNumber;
            this.tupleLineType = tupleLineType;
            // Runs after both fields are assigned, so every line produced through
            // createPriorityLine belongs to a fully set-up group.
            this.initiliazeLineNumber(lines);
        }
        
        [LineNumberTable(21)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override ITdLineComparableVirtual createPriorityLine(int lineNumber)
        {
            return new TdVirtualLinePositionTuple.VirtualPriorityLineTuple(this, lineNumber);
        }
        
        [Implements(new string[] {
                    "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.engine.lineComparison.ITdLineComparableVirtual"})]
        [SourceFile("TdVirtualLinePositionTuple.java")]
        [InnerClass(null, default(Modifiers))]
        internal sealed class VirtualPriorityLineTuple : TdVirtualLinePosition.VirtualPriorityLine, ITdLineComparableVirtual, ITdLineComparable, java.lang.Comparable, System.IComparable
        {
            
            // Kept in the subclass type so tuple-only values can be read without casting the
            // inherited outer reference.
            [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
            internal TdVirtualLinePositionTuple outerTuple;
            
            [LineNumberTable(31)]
            public int getParentLineNumber()
            {
                return ((int)(((int)(((int)(this.outerTuple.parentLineNumber))))));
            }
            
            [LineNumberTable(new byte[] {
                    159, 168, 103, 104})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public VirtualPriorityLineTuple(TdVirtualLinePositionTuple outer, int lineNumber) : 
                    base(outer, lineNumber)
            {
                this.outerTuple = outer;
            }
            
            [LineNumberTable(39)]
            internal TdTupleLineType getTupleLineType()
            {
                return ((TdTupleLineType)(((TdTupleLineType)(((TdTupleLineType)(this.outerTuple.tupleLineType))))));
            }
            
            [LineNumberTable(new byte[] {
                    8, 115, 102, 162})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int compareSimiliarTupleLine(TdVirtualLinePositionTuple.VirtualPriorityLineTuple other)
            {
                // Lower parent line sorts first, for example parents 4 and 7 give 4 - 7 = -3.
                int parentComp = ((int)(((int)(((int)(((int)(((int)(((int)(((int)(((int)(((int)(this.outerTuple.parentLineNumber) - (int)(((int)(((int)(other.getParentLineNumber()))))))))))))))))))))));
                if (parentComp != 0)
                {
                    return ((int)(((int)(((int)(parentComp))))));
                }
                // Operands are reversed relative to parentComp: with tuple-type priorities 1 for
                // this and 2 for the other, the result is 2 - 1 = 1, so the higher tuple-type
                // priority sorts first.
                return other.getTupleLineType().getTupleLineTypePriority() - this.outerTuple.tupleLineType.getTupleLineTypePriority();
            }
            
            private TdVirtualLinePosition getOuterType()
            {
                return this.outerTuple;
            }
            
            [LineNumberTable(new byte[] {
                    159, 186, 107, 138, 103, 127, 30, 138, 112, 138})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int compareTo(ITdLineComparableVirtual other)
            {
                // Against a line that is not a tuple line, only position and creation priority
                // count.
                if (!(((ITdLineComparableVirtual)(other) is TdVirtualLinePositionTuple.VirtualPriorityLineTuple)))
                {
                    return ((int)(base.compareTo(other)));
                }
                TdVirtualLinePositionTuple.VirtualPriorityLineTuple otherFull = ((TdVirtualLinePositionTuple.VirtualPriorityLineTuple)(((TdVirtualLinePositionTuple.VirtualPriorityLineTuple)(other))));
                // Non-short-circuit operators with & binding tighter than |: fall back to the base
                // order when the positions differ, or when both parent and tuple type match; only
                // same-position lines with a different parent or type continue below.
                if ((object)this.getPosition() != (object)((ITdLineComparableVirtual)(other)).getPosition() | this.outerTuple.parentLineNumber == otherFull.getParentLineNumber() & (object)this.outerTuple.tupleLineType == (object)otherFull.getTupleLineType())
                {
                    return ((int)(base.compareTo(other)));
                }
                // Same direction rule as the base class: BEFORE keeps the tuple ordering, and any
                // other position reverses it, so under AFTER parent 7 would precede parent 4.
                if ((object)this.getPosition() == (object)TdPosition.BEFORE)
                {
                    return ((int)(((int)(((int)(this.compareSimiliarTupleLine(otherFull)))))));
                }
                return ((int)(((int)(((int)(((int)(((int)(this.compareSimiliarTupleLine(otherFull))) * (int)(-1)))))))));
            }
            
            [LineNumberTable(89)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [NameSig("toString", "()Ljava.lang.String;")]
            public override string ToString()
            {
                return new java.lang.StringBuilder("VirtualPriorityLineTuple [getParentLineNumber()=").append(this.getParentLineNumber()).append(", getTupleLineType()=").append((object)this.getTupleLineType()).append(", getPosition()=").append((object)this.getPosition()).append(", getLineNumber()=").append(this.getLineNumber()).append("]").ToString();
            }
            
            [HideFromJava]
            int System.IComparable.CompareTo(object other)
            {
                // Re-declared so .NET sorting dispatches to the tuple-aware compareTo through the
                // inherited untyped adapter.
                return this.compareTo(other);
            }
        }
    }
}
