/*
 * Stores a fixed-shape, multi-dimensional array for the script interpreter as nested object
 * arrays, built once in the constructor. Reads and writes arrive through the two runOperator
 * overloads, and each walks the nesting with one index per level. The two-argument form supports
 * only GET and the three-argument form only ASSIGN; any other operator throws
 * UnsupportedOperationException.
 */
namespace dramevel.ip.bi.scriptengine.interpreter.impl
{
    using java.lang;
    using dramevel.ip.bi.scriptengine.parser;
    using dramevel.ip.bi.util.builder.bi;
    using IKVM.Attributes;
    using System.Runtime.CompilerServices;

    [Implements(new string[] { "dramevel.ip.bi.scriptengine.interpreter.IEcsArray" })]
    public class EcsArray : Object, IEcsArray
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int[] m_dimensions;
        private object[] m_arrayStorage;

        // Allocates one level per call and recurses until the last dimension, whose slots stay
        // null. For example, dimensions {2,3} gives an outer array of two entries, each a new
        // object[3]. A zero dimension yields an empty array, so nesting stops at that branch.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            0x9f, 0xbb, 0x8e, 0x6f, 0x67, 0x2c, 0xe9, 0x45
         })]
        private object[] recursiveCreation(int arrayDimension)
        {
            object[] objArray = new object[this.m_dimensions[arrayDimension]];
            if (arrayDimension < (this.m_dimensions.Length - 1))
            {
                for (int i = 0; i < objArray.Length; i++)
                {
                    objArray[i] = this.recursiveCreation(arrayDimension + 1);
                }
            }
            return objArray;
        }

        [LineNumberTable(new byte[] { 0x9f, 0xb0, 0xa8, 0x87, 0x68, 0x8d }), MethodImpl(MethodImplOptions.NoInlining)]
        public EcsArray(int[] dimensions, bool isConstant)
        {
            this.m_dimensions = dimensions;
            // With no dimensions, no storage is allocated and m_arrayStorage stays null.
            if (dimensions.Length > 0)
            {
                this.m_arrayStorage = this.recursiveCreation(0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 
            0x13, 0x6b, 0x87, 0x67, 0x2b, 0xcb, 0x89
         })]
        public virtual object runOperator(EcsOperatorType @operator, int[] index)
        {
            if (@operator != EcsOperatorType.GET)
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            // Every index except the last selects a nested array, and the last selects the slot.
            // With dimensions {2,3}, index {1,2} reads m_arrayStorage[1][2]. An index shorter than
            // the dimensions returns an inner object[] instead of a value, and an out-of-range
            // entry throws IndexOutOfRangeException.
            object[] appendParam = this.m_arrayStorage;
            for (int i = 0; i < (index.Length - 1); i++)
            {
                appendParam = (object[]) appendParam[index[i]];
            }
            return appendParam[index[index.Length - 1]];
        }

        [LineNumberTable(new byte[] { 40, 0x6b, 0x87, 0x67, 0x2b, 0xcb, 0x69, 0x62, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object runOperator(EcsOperatorType @operator, int[] index, object parameter)
        {
            if (@operator != EcsOperatorType.ASSIGN)
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            object[] appendParam = this.m_arrayStorage;
            for (int i = 0; i < (index.Length - 1); i++)
            {
                appendParam = (object[]) appendParam[index[i]];
            }
            object currentValue = appendParam[index[index.Length - 1]];
            // Overwrites the slot and returns the new value, not the one it replaced.
            appendParam[index[index.Length - 1]] = parameter;
            return parameter;
        }

        // Prints only the word "Array" and never the contents; resolveAndRelease yields the text
        // from the builder taken from BiStringBuilderFactory.
        [LineNumberTable(new byte[] { 0x3e, 0x70, 140 }), MethodImpl(MethodImplOptions.NoInlining), NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EcsArray).TypeHandle));
            nextAvailable.append("Array");
            return nextAvailable.resolveAndRelease();
        }
    }
}
