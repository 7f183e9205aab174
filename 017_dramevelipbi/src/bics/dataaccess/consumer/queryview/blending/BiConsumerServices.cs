/*
 * Defines three Java-style types for table and query handling: two fixed enumerations, one of
 * mapping types (left outer, inner, full outer, exception) and one of capability modes (selection,
 * member access), plus an abstract base for a contiguous, inclusive span of line numbers on a
 * table axis. Each enumeration builds its constants once in a static constructor, then fills an
 * ordered array that values() hands out as copies and that valueOf searches by name. A line range
 * is defined by subclasses through its axis, first line, last line and size. On top of these the
 * base adds ordering, equality, hashing, containment tests and iteration. Iteration goes through a
 * read-only set view that holds the range as its owner. Its iterator rereads the owner's bounds
 * while it walks.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java;
    
    
    /// <summary>
    /// Behaves as a Java enum on top of java.lang.Enum: exactly four instances exist, with ordinals
    /// 0 to 3 in declaration order, and no other code can construct more because the constructor is
    /// private.
    /// </summary>
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/QvMa" +
        "ppingType;>;")]
    public sealed class QvMappingType : global::java.lang.Enum {
        
        /// <summary>
        /// Backing fields for the four constants: each is assigned once in the static constructor
        /// and read back by the matching public property.
        /// </summary>
        internal static QvMappingType leftOuter;
        
        internal static QvMappingType inner;
        
        internal static QvMappingType fullOuter;
        
        internal static QvMappingType exception;
        
        /// <summary>
        /// Holds the constants in ordinal order. It stays private so that callers only ever receive
        /// copies through values().
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static QvMappingType[] valueArray;
        
        [SpecialName()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void avz() {
        }
        
        [LineNumberTable(9)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private QvMappingType(string name, int ordinal) : 
                base(name, ordinal) {
            this.GetType();
        }
        
        /// <summary>
        /// The four properties return the shared singletons, so constants can be compared by
        /// reference.
        /// </summary>
        public static QvMappingType LEFT_OUTER {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava()]
            get {
                return leftOuter;
            }
        }
        
        public static QvMappingType INNER {
            [HideFromJava()]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get {
                return inner;
            }
        }
        
        public static QvMappingType FULL_OUTER {
            [HideFromJava()]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get {
                return fullOuter;
            }
        }
        
        public static QvMappingType EXCEPTION {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava()]
            get {
                return exception;
            }
        }
        
        [LineNumberTable(new byte[] {
                159, 153, 139, 133, 107, 133, 107, 133, 
                107, 229, 51})]
        static QvMappingType() {
            // Each name and ordinal here matches the nested __Enum. The array is built last
            // because it reads through the properties, which would still return null before these
            // assignments.
            leftOuter = new QvMappingType("LEFT_OUTER", 0);
            inner = new QvMappingType("INNER", 1);
            fullOuter = new QvMappingType("FULL_OUTER", 2);
            exception = new QvMappingType("EXCEPTION", 3);
            valueArray = new QvMappingType[] {
                    LEFT_OUTER, 
                    INNER, 
                    FULL_OUTER, 
                    EXCEPTION};
        }
        
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QvMappingType[] values() {
            // Returns a fresh copy on every call, so a caller who edits the result, for example by
            // nulling element 0 of the four, leaves the shared array untouched.
            QvMappingType[] source = valueArray;
            int length = source.Length;
            QvMappingType[] copy = new QvMappingType[length];
            global::java.lang.System2.arraycopy(source, 0, copy, 0, length);
            return copy;
        }
        
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QvMappingType valueOf(string s) {
            // Resolves the Java class from the .NET type handle and asks java.lang.Enum.valueOf
            // for the constant whose name matches exactly. So "INNER" yields inner, while "inner"
            // or an unknown name throws IllegalArgumentException.
            return ((QvMappingType)(global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(QvMappingType).TypeHandle), s)));
        }
        
        [Serializable]
        [HideFromJava()]
        public enum __Enum : int {
            
            LEFT_OUTER = 0,
            
            INNER = 1,
            
            FULL_OUTER = 2,
            
            EXCEPTION = 3,
        }
    }
}
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java;
    
    
    /// <summary>
    /// Follows the same enum pattern as QvMappingType but has only two constants, with ordinals 0
    /// and 1.
    /// </summary>
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/sele" +
        "ction/CapabilityMode;>;")]
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    public sealed class CapabilityMode : global::java.lang.Enum {
        
        internal static CapabilityMode selection;
        
        internal static CapabilityMode memberAccess;
        
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static CapabilityMode[] valueArray;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        public static void awd() {
        }
        
        public static CapabilityMode SELECTION {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava()]
            get {
                return selection;
            }
        }
        
        public static CapabilityMode MEMBERACCESS {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava()]
            get {
                return memberAccess;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(3)]
        private CapabilityMode(string name, int ordinal) : 
                base(name, ordinal) {
            this.GetType();
        }
        
        [LineNumberTable(new byte[] {
                159, 147, 107, 101, 107, 229, 59})]
        static CapabilityMode() {
            // Constants are created before the array so that the array captures non-null instances
            // through the properties.
            selection = new CapabilityMode("SELECTION", 0);
            memberAccess = new CapabilityMode("MEMBERACCESS", 1);
            valueArray = new CapabilityMode[] {
                    SELECTION, 
                    MEMBERACCESS};
        }
        
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CapabilityMode[] values() {
            // Copies the two-element array so the shared ordering cannot be altered from outside.
            CapabilityMode[] source = valueArray;
            int length = source.Length;
            CapabilityMode[] copy = new CapabilityMode[length];
            global::java.lang.System2.arraycopy(source, 0, copy, 0, length);
            return copy;
        }
        
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CapabilityMode valueOf(string s) {
            // Matches by exact constant name through java.lang.Enum.valueOf, so only "SELECTION"
            // or "MEMBERACCESS" succeed.
            return ((CapabilityMode)(global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(CapabilityMode).TypeHandle), s)));
        }
        
        [Serializable]
        [HideFromJava()]
        public enum __Enum : int {
            SELECTION = 0,
            MEMBERACCESS = 1,
        }
    }
}
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java;
    using java.lang;
    using java.util;
    
    
    /// <summary>
    /// Base for a line range whose bounds are inclusive at both ends. Subclasses supply the four
    /// abstract members, and everything else here is derived from them.
    /// </summary>
    [Implements(new string[] {
            "dramevel.ip.bi.bicsmodules.tabledesign.internal.util.linecontainer.ITdLineRange"})]
    public abstract class AbstractTdLineRange : global::java.lang.Object, ITdLineRange, Comparable, ITdIntegerIterable, Iterable, global::System.IComparable {
        
        public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis();
        
        public abstract int getFirstLine();
        
        public abstract int getLastLine();
        
        // Nothing in this class ties size() to the bounds. ToString and RangeSet.size use size(),
        // while iteration, containment and comparison use the first and last line.
        public abstract int size();
        
        [LineNumberTable(21)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITdIntegerSet getLines() {
            // Builds a new live view on each call. The view keeps no copy of the bounds and reads
            // them from this range when it is used.
            return new RangeSet(this, null);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                5, 113, 98, 113, 130, 113, 98, 113, 
                130})]
        public virtual int compareTo(ITdLineRange o) {
            // Orders first by first line and then by last line, ignoring the axis. For example,
            // [2,5] against [2,7] gives -1, and [3,4] against [2,9] gives 1.
            if ((this.getFirstLine() > o.getFirstLine())) {
                return 1;
            }
            else {
                if ((this.getFirstLine() < o.getFirstLine())) {
                    return -1;
                }
            }
            if ((this.getLastLine() > o.getLastLine())) {
                return 1;
            }
            else {
                if ((this.getLastLine() < o.getLastLine())) {
                    return -1;
                }
            }
            return 0;
        }
        
        [LineNumberTable(151)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITdIntegerIterator iterator() {
            // Iterates through the set view, so the order is ascending from the first line to the
            // last line.
            return this.getLines().iterator();
        }
        
        [LineNumberTable(8)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractTdLineRange() {
        }
        
        [LineNumberTable(new byte[] {
                159, 168, 119, 139, 127, 3, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isSubSet(ITdLineRange range) {
            // Both ranges must be on the same axis, and axes are compared by reference. A null or
            // foreign-axis argument throws IllegalArgumentException rather than returning false.
            if (((range == null) || (range.getAxis() != this.getAxis()))) {
                throw Throwable.__unmap(new IllegalArgumentException());
            }
            // True when this range lies inside the argument, ends included. For example, [3,5]
            // inside [1,8] is true, [1,8] inside itself is true, and [0,5] inside [1,8] is false.
            if (((this.getFirstLine() >= range.getFirstLine()) 
                        && (this.getLastLine() <= range.getLastLine()))) {
                return true;
            }
            return false;
        }
        
        [LineNumberTable(new byte[] {
                159, 184, 120, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isWithinSpan(int lineNumber) {
            if (((lineNumber >= this.getFirstLine()) 
                        && (lineNumber <= this.getLastLine()))) {
                return true;
            }
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(50)]
        public virtual bool contains(int lineNumber) {
            // Uses the same inclusive test as isWithinSpan, so the two methods agree for every
            // line number.
            if (((lineNumber >= this.getFirstLine()) 
                        && (lineNumber <= this.getLastLine()))) {
                return true;
            }
            return false;
        }
        
        [LineNumberTable(new byte[] {
                21, 103, 127, 3, 108, 108})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode() {
            int result = 1;
            result = ((31 * result) 
                        + ((this.getAxis() != null) ? this.getAxis().GetHashCode() : 0));
            result = ((31 * result) 
                        + this.getFirstLine());
            result = ((31 * result) 
                        + this.getLastLine());
            return result;
        }
        
        [LineNumberTable(new byte[] {
                30, 103, 130, 108, 130, 113, 130, 103, 
                113, 130, 113, 130, 113, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj) {
            // Equality requires the same runtime class, so two different subclasses covering the
            // same lines are never equal. The axis is compared by reference, and the bounds by
            // value.
            if ((this == obj)) {
                return true;
            }
            if ((obj == null)) {
                return false;
            }
            if ((this.getClass() != global::java.lang.Object.instancehelper_getClass(obj))) {
                return false;
            }
            ITdLineRange rhs = ((ITdLineRange)(obj));
            if ((this.getAxis() != rhs.getAxis())) {
                return false;
            }
            if ((this.getFirstLine() != rhs.getFirstLine())) {
                return false;
            }
            if ((this.getLastLine() != rhs.getLastLine())) {
                return false;
            }
            return true;
        }
        
        [LineNumberTable(new byte[] {
                109, 108, 152})]
        [NameSig("toString", "()Ljava.lang.String;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
            // A single-line range prints as just its number, such as "7". Any other size prints
            // both bounds joined by " - ", such as "3 - 9".
            if ((this.size() == 1)) {
                return new StringBuilder().append(this.getFirstLine()).ToString();
            }
            return new StringBuilder(global::java.lang.String.valueOf(this.getFirstLine())).append(" - ").append(this.getLastLine()).ToString();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
        public virtual int compareTo(object o) {
            // Untyped overload for Comparable; the argument is cast to ITdLineRange, so any other
            // type fails at the cast.
            return this.compareTo(((ITdLineRange)(o)));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [NameSig("iterator", "()Ljava.util.Iterator;")]
        [Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Iterator __n3e0da5b7966bf8424fd83975() {
            // Exposes the typed integer iterator as a plain java.util.Iterator. The Iterable
            // implementation below routes through this method.
            return this.iterator();
        }
        
        [HideFromJava()]
        int global::System.IComparable.CompareTo(object a) {
            // Lets .NET sorting use the same first-line-then-last-line order as Java callers.
            return this.compareTo(a);
        }
        
        [HideFromJava()]
        Iterator Iterable.iterator() {
            return this.__n3e0da5b7966bf8424fd83975();
        }
        
        [Implements(new string[] {
                "dramevel.ip.bi.bicsmodules.tabledesign.internal.util.linecontainer.ITdIntegerSet"})]
        [SourceFile("AbstractTdLineRange.java")]
        [InnerClass(null, Modifiers.Private)]
        [Signature("Ljava/util/AbstractSet<Ljava/lang/Integer;>;Lcom/sap/ip/bi/bicsmodules/tabledesi" +
            "gn/internal/util/linecontainer/ITdIntegerSet;")]
        internal sealed class RangeSet : AbstractSet, ITdIntegerSet, Set, Collection, Iterable {
            
            // The range whose bounds this view reads. It is set once in the constructor and never
            // replaced.
            [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
            internal AbstractTdLineRange owner;
            
            [LineNumberTable(102)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            [Modifiers(Modifiers.Synthetic)]
            internal RangeSet(AbstractTdLineRange owner, RangeSet marker) : 
                    this(owner) {
            }
            
            [LineNumberTable(106)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            ITdIntegerIterator ITdIntegerSet.iterator() {
                // Each call starts a new, independent walk at the owner's current first line.
                return new RangeIterator(this);
            }
            
            [LineNumberTable(102)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private RangeSet(AbstractTdLineRange owner) {
                this.owner = owner;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(111)]
            public override int size() {
                // Reports the owner's size() as given, without working it out from the bounds.
                return this.owner.size();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(1)]
            [Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
            public override Iterator iterator() {
                return ((ITdIntegerSet)(this)).iterator();
            }
            
            [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
            [LineNumberTable(102)]
            internal static AbstractTdLineRange getOwner(RangeSet rangeSet) {
                // Static accessor through which RangeIterator reaches the owner.
                return rangeSet.owner;
            }
            
            [HideFromJava()]
            bool global::java.util.Set.@add(object a) {
                // Explicit Set and Collection members forward to the inherited AbstractCollection
                // behaviour, so mutating calls end in UnsupportedOperationException from add or
                // from the iterator's remove.
                return ((AbstractCollection)(this)).@add(a);
            }
            
            [HideFromJava()]
            bool global::java.util.Set.addAll(Collection a) {
                return ((AbstractCollection)(this)).addAll(a);
            }
            
            [HideFromJava()]
            void global::java.util.Set.clear() {
                ((AbstractCollection)(this)).clear();
            }
            
            [HideFromJava()]
            bool global::java.util.Set.contains(object a) {
                return ((AbstractCollection)(this)).contains(a);
            }
            
            [HideFromJava()]
            bool global::java.util.Set.containsAll(Collection a) {
                return ((AbstractCollection)(this)).containsAll(a);
            }
            
            
            
            [HideFromJava()]
            bool global::java.util.Set.isEmpty() {
                return ((AbstractCollection)(this)).isEmpty();
            }
            
            [HideFromJava()]
            bool global::java.util.Set.@remove(object a) {
                return ((AbstractCollection)(this)).@remove(a);
            }
            
            [HideFromJava()]
            bool global::java.util.Set.removeAll(Collection a) {
                // removeAll goes through the inherited AbstractSet version instead of the
                // AbstractCollection cast used by its neighbours.
                return this.removeAll(a);
            }
            
            [HideFromJava()]
            bool global::java.util.Set.retainAll(Collection a) {
                return ((AbstractCollection)(this)).retainAll(a);
            }
            
            [HideFromJava()]
            object[] global::java.util.Set.toArray() {
                return ((AbstractCollection)(this)).toArray();
            }
            
            [HideFromJava()]
            object[] global::java.util.Set.toArray(object[] a) {
                return ((AbstractCollection)(this)).toArray(a);
            }
            
            [HideFromJava()]
            bool global::java.util.Collection.@add(object a) {
                return ((AbstractCollection)(this)).@add(a);
            }
            
            [HideFromJava()]
            bool global::java.util.Collection.addAll(Collection a) {
                return ((AbstractCollection)(this)).addAll(a);
            }
            
            [HideFromJava()]
            void global::java.util.Collection.clear() {
                ((AbstractCollection)(this)).clear();
            }
            
            [HideFromJava()]
            bool global::java.util.Collection.contains(object a) {
                return ((AbstractCollection)(this)).contains(a);
            }
            
            [HideFromJava()]
            bool global::java.util.Collection.containsAll(Collection a) {
                return ((AbstractCollection)(this)).containsAll(a);
            }
            
            [HideFromJava()]
            bool global::java.util.Collection.Equals(object a) {
                return Equals(a);
            }
            
            [HideFromJava()]
            int global::java.util.Collection.GetHashCode() {
                return GetHashCode();
            }
            
            [HideFromJava()]
            bool global::java.util.Collection.isEmpty() {
                return ((AbstractCollection)(this)).isEmpty();
            }
            
            [HideFromJava()]
            bool global::java.util.Collection.@remove(object a) {
                return ((AbstractCollection)(this)).@remove(a);
            }
            
            [HideFromJava()]
            bool global::java.util.Collection.removeAll(Collection a) {
                return this.removeAll(a);
            }
            
            [HideFromJava()]
            bool global::java.util.Collection.retainAll(Collection a) {
                return ((AbstractCollection)(this)).retainAll(a);
            }
            
            [HideFromJava()]
            object[] global::java.util.Collection.toArray() {
                return ((AbstractCollection)(this)).toArray();
            }
            
            [HideFromJava()]
            object[] global::java.util.Collection.toArray(object[] a) {
                return ((AbstractCollection)(this)).toArray(a);
            }
            
            [SourceFile("AbstractTdLineRange.java")]
            [InnerClass(null, Modifiers.Private)]
            [Implements(new string[] {
                    "dramevel.ip.bi.bicsmodules.tabledesign.internal.util.linecontainer.ITdIntegerItera" +
                        "tor"})]
            internal sealed class RangeIterator : global::java.lang.Object, ITdIntegerIterator, Iterator {
                
                [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
                internal RangeSet rangeSet;
                
                // The next line number to hand out. It starts at the first line and grows by one
                // per element.
                private int index;
                
                [LineNumberTable(new byte[] {
                        68, 111, 113})]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public RangeIterator(RangeSet rangeSet) {
                    this.rangeSet = rangeSet;
                    this.index = RangeSet.getOwner(rangeSet).getFirstLine();
                }
                
                [MethodImpl(MethodImplOptions.NoInlining)]
                [LineNumberTable(138)]
                public bool hasNext() {
                    // For a range 3 to 5, this is true at indexes 3, 4 and 5 and false at 6. If
                    // the last line is below the first, it is false from the start and the walk is
                    // empty.
                    if ((this.index <= RangeSet.getOwner(this.rangeSet).getLastLine())) {
                        return true;
                    }
                    return false;
                }
                
                [LineNumberTable(new byte[] {
                        74, 107, 148})]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public int nextInt() {
                    if (this.hasNext()) {
                        // Post-increment returns the current line and then moves past it.
                        return this.index++;
                    }
                    // Once the walk is exhausted, this throws NoSuchElementException. The message
                    // shows the owner's last line, not a count of elements.
                    throw Throwable.__unmap(new NoSuchElementException(new StringBuilder("There are no elements size = ").append(RangeSet.getOwner(this.rangeSet).getLastLine()).ToString()));
                }
                
                [LineNumberTable(133)]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public Integer next() {
                    // Boxes the primitive line number for callers that use the generic Iterator
                    // contract.
                    return Integer.valueOf(this.nextInt());
                }
                
                [LineNumberTable(143)]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void remove() {
                    // Removal is never supported. AbstractCollection's remove(Object) and clear
                    // reach this whenever they find an element to drop.
                    throw Throwable.__unmap(new UnsupportedOperationException());
                }
                
                [MethodImpl(MethodImplOptions.NoInlining)]
                [Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
                [LineNumberTable(1)]
                object Iterator.next() {
                    // Untyped Iterator.next forwards to the boxing overload above.
                    return this.next();
                }
            }
        }
    }
}
