/*
 * Lets a group of table lines be placed at a TdPosition and ordered against other placed groups by
 * creating one comparable VirtualPriorityLine per line. The constructor copies the axis, position
 * and line type, takes the next value of a static counter as its priority, and, when init is true,
 * fills the line array through initiliazeLineNumber. initiliazeLineNumber asks the overridable
 * createPriorityLine for each entry. Each VirtualPriorityLine reads position, priority and type
 * back from its owning instance and sorts by position ordinal first, then by creation priority.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison
{
    using java;
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
    using IKVM.Attributes;
    
    
    internal class TdVirtualLinePosition : java.lang.Object
    {
        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ITdLineComparableVirtual[] lineNumbers;
        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private TdAxis axis;
        
        [Modifiers(Modifiers.Final)]
        internal TdPosition position;
        
        [Modifiers(Modifiers.Final)]
        internal int priority;
        
        [Modifiers(Modifiers.Final)]
        internal TdLineType lineType;
        
        /// <summary>
        /// Shared by every instance of this class and its subclass; each constructor call takes the
        /// current value and then advances it, so the first instance gets priority 0, the next 1,
        /// and so on in creation order.
        /// </summary>
        private static int priorityCounter = 0;
        
        [LineNumberTable(new byte[] {
                159, 133, 99, 104, 118, 108, 103, 115, 103, 102, 
                135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TdVirtualLinePosition(TdPosition position, TdLineRangeContainer lines, TdLineType lineType, bool init) : 
                base()
        {
            // An empty line set gives a zero-length array, and initiliazeLineNumber then creates
            // nothing.
            lineNumbers = new ITdLineComparableVirtual[((java.util.Set)(lines.getLines())).size()];
            axis = lines.getAxis();
            this.position = position;
            priority = priorityCounter++;
            this.lineType = lineType;
            // Subclasses pass false so they can assign their own fields first and call
            // initiliazeLineNumber themselves, which makes the createPriorityLine override run
            // after that setup.
            if (init)
            {
                initiliazeLineNumber(lines);
            }
        }
        
        /// <summary>
        /// Always fills the line array immediately; this is the path for plain, non-tuple groups.
        /// </summary>
        [LineNumberTable(new byte[] {
                159, 176, 106})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TdVirtualLinePosition(TdPosition position, TdLineRangeContainer lines, TdLineType lineType) : 
                this(position, lines, lineType, true)
        {
        }
        
        [LineNumberTable(new byte[] {
                159, 191, 98, 127, 3, 124, 144, 243, 60, 232, 
                70})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void initiliazeLineNumber(TdLineRangeContainer linecontainer)
        {
            // cur is both the next free slot and the count of lines already stored, so
            // lineNumbers[cur - 1] is the previous line.
            int cur = 0;
            java.util.Iterator iter = ((java.util.Set)(linecontainer.getLines())).iterator();
            while (iter.hasNext())
            {
                int lineContainerLine = ((java.lang.Integer)(iter.next())).intValue();
                // Requires strictly ascending lines; for example an iteration of 2, 5, 3 fails
                // when 3 meets the stored 5, and an equal number would fail too.
                if (cur > 0 && ((ITdLineComparable)(lineNumbers[cur - 1])).getLineNumber() >= lineContainerLine)
                {
                    throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException("expected sorted lines"));
                }
                ITdLineComparableVirtual[] target = lineNumbers;
                int index = cur;
                cur++;
                target[index] = createPriorityLine(lineContainerLine);
            }
        }
        
        /// <summary>
        /// Factory hook called once per line during initialisation; the tuple subclass overrides it
        /// to produce tuple-aware lines.
        /// </summary>
        [LineNumberTable(59)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual ITdLineComparableVirtual createPriorityLine(int lineNumber)
        {
            return new TdVirtualLinePosition.VirtualPriorityLine(this, lineNumber);
        }
        
        [LineNumberTable(66)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ITdLineComparableVirtual[] getPriorityLines()
        {
            // Hands out a copy of the array, so callers can sort or replace entries without
            // disturbing this instance, while the line objects themselves are shared.
            return ((ITdLineComparableVirtual[])(((ITdLineComparableVirtual[])(((ITdLineComparableVirtual[])(java.lang.Object.instancehelper_clone(((ITdLineComparableVirtual[])(this.lineNumbers)))))))));
        }
        
        internal TdAxis getAxis()
        {
            return ((TdAxis)(this.axis));
        }
        
        internal virtual int getPriority()
        {
            return ((int)(this.priority));
        }
        
        internal TdPosition getPosition()
        {
            return ((TdPosition)(this.position));
        }
        
        internal TdLineType getType()
        {
            return ((TdLineType)(this.lineType));
        }
        
        [Implements(new string[] {
                    "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.engine.lineComparison.ITdLineComparableVirtual"})]
        [SourceFile("TdVirtualLinePosition.java")]
        [InnerClass(null, default(Modifiers))]
        internal class VirtualPriorityLine : java.lang.Object, ITdLineComparableVirtual, ITdLineComparable, java.lang.Comparable, System.IComparable
        {
            
            [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
            internal TdVirtualLinePosition outer;
            
            [Modifiers(Modifiers.Protected | Modifiers.Final)]
            protected internal int lineNumber;
            
            [LineNumberTable(new byte[] {
                    42, 111, 103})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public VirtualPriorityLine(TdVirtualLinePosition outer, int lineNumber) : 
                base()
            {
                this.outer = outer;
                this.lineNumber = lineNumber;
            }
            
            [LineNumberTable(143)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual int comparePosition(ITdLineComparableVirtual other)
            {
                // Sign follows the declaration order of TdPosition constants, so a constant
                // declared earlier sorts first regardless of priority.
                return this.outer.position.ordinal() - other.getPosition().ordinal();
            }
            
            [LineNumberTable(139)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual int compareInsertPriority(ITdLineComparableVirtual other)
            {
                // Negative when this group was created before the other's group, going by the
                // static counter values.
                return this.outer.priority - other.getPriority();
            }
            
            [LineNumberTable(101)]
            public virtual int getPriority()
            {
                return ((int)(((int)(((int)(this.outer.priority))))));
            }
            
            [LineNumberTable(106)]
            public virtual TdLineType getType()
            {
                return ((TdLineType)(((TdLineType)(((TdLineType)(this.outer.lineType))))));
            }
            
            [LineNumberTable(114)]
            public virtual TdPosition getPosition()
            {
                return ((TdPosition)(((TdPosition)(((TdPosition)(this.outer.position))))));
            }
            
            [LineNumberTable(new byte[] {
                    78, 104, 102, 130, 117, 138})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual int compareTo(ITdLineComparableVirtual other)
            {
                // Worked example: priorities 3 and 5 at the same position give 3 - 5 = -2, so
                // under BEFORE the older group sorts first; under any other position the result is
                // negated to 2 and the newer group comes first.
                int positionComp = this.comparePosition(other);
                if (positionComp != 0)
                {
                    return ((int)(((int)(((int)(positionComp))))));
                }
                if ((object)this.outer.position == (object)TdPosition.BEFORE)
                {
                    return ((int)(((int)(((int)(this.compareInsertPriority(other)))))));
                }
                return ((int)(((int)(((int)(((int)(((int)(this.compareInsertPriority(other))) * (int)(-1)))))))));
            }
            
            public virtual int getLineNumber()
            {
                return ((int)(this.lineNumber));
            }
            
            private TdVirtualLinePosition getOuterType()
            {
                return this.outer;
            }
            
            [LineNumberTable(153)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [NameSig("toString", "()Ljava.lang.String;")]
            public override string ToString()
            {
                return new java.lang.StringBuilder("VirtualPriorityLine [lineNumber=").append(this.lineNumber).append(", getPriority()=").append(this.getPriority()).append(", getType()=").append((object)this.getType()).append(", getPosition()=").append((object)this.getPosition()).append("]").ToString();
            }
            
            // Entry point for untyped Comparable callers; an argument that is not an
            // ITdLineComparableVirtual fails the cast with an exception.
            [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
            [LineNumberTable(1)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual int compareTo(object other)
            {
                return this.compareTo((ITdLineComparableVirtual)other);
            }
            
            [HideFromJava]
            int System.IComparable.CompareTo(object other)
            {
                return this.compareTo(other);
            }
        }
    }
}
