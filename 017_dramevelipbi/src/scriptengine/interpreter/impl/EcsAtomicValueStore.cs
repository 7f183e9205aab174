/*
 * Extends the interpreter's scalar value into a mutable store whose kind never changes after
 * construction. Each setter writes its slot only when the stored kind matches, and otherwise
 * throws IllegalStateException. copy moves a value between a source and a store of the same kind,
 * and runOperator increments or decrements the numeric slot in place. The constructors pass
 * straight through to EcsAtomicValue, so a store starts either empty with a given kind or as a
 * copy of another value.
 */
namespace dramevel.ip.bi.scriptengine.interpreter.impl {
	using IKVM.Attributes;
	using dramevel.ip.bi.scriptengine.interpreter;
	using System.Runtime.CompilerServices;
	using java.lang;
	using dramevel.ip.bi.scriptengine.parser;

	#region Attributes

	[Implements(new string[] { "dramevel.ip.bi.scriptengine.interpreter.impl.IEcsAtomicValueStore" })]
    public partial class EcsAtomicValueStore : EcsAtomicValue, IEcsAtomicValueStore {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
        public static void bqy()
        {
        }

        
        #region Methods

        // Every setter checks the kind first, so a store built as INT cannot be given a boolean.
        // This keeps the slot that m_type names as the only one ever written.
        [LineNumberTable(new byte[] { 159, 128, 163, 112, 176, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setBooleanValue(bool value) {
            int isTrue = value ? 1 : 0;
            if (m_type != EcsAtomicType.BOOLEAN) {
                throw new IllegalStateException("Assertion: Boolean value required");
            }

            m_booleanValue = isTrue != 0;
        }

        [LineNumberTable(new byte[] { 36, 112, 176, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setIntValue(int value) {
            if (m_type != EcsAtomicType.INT) {
                throw new IllegalStateException("Assertion: Int value required");
            }

            m_intValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 45, 112, 176, 103 })]
        public virtual void setLongValue(long value) {
            if (m_type != EcsAtomicType.LONG) {
                throw new IllegalStateException("Assertion: Long value required");
            }

            m_longValue = value;
        }

        public virtual void setFloatValue(float value) {
            if (m_type != EcsAtomicType.FLOAT) {
                throw new IllegalStateException("Assertion: Float value required");
            }

            m_floatValue = value;
        }

        public virtual void setDoubleValue(double value) {
            if (m_type != EcsAtomicType.DOUBLE) {
                throw new IllegalStateException("Assertion: Double value required");
            }

            m_doubleValue = value;
        }
        #endregion Methods

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 162, 103 })]
        internal EcsAtomicValueStore(EcsAtomicType type)
            : base(type) {
        }

        // Starts as a copy of any value, including a plain EcsAtomicValue such as TRUE, giving a
        // writable store with the same kind and content.
        [LineNumberTable(new byte[] { 159, 171, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
        internal EcsAtomicValueStore(IEcsAtomicValue from)
            : base(from) {
        }

        #endregion Constructors

        #region Methods

        [LineNumberTable(new byte[] { 159, 178, 113, 191, 37, 112, 108, 117, 108, 117, 108, 117, 108, 117, 108, 101, 159, 11 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void copy(IEcsAtomicValue source) {
            // Kinds must match exactly: copying an INT into a LONG store throws rather than
            // widening, with a message naming both kinds, the source's first.
            if (source.getType() != m_type) {
                throw new IllegalStateException(new StringBuilder("Assertion: Incompatible register: ").append(source.getType().ToString()).append(" != ").append(m_type.ToString()).ToString());
            }

            // Dispatches through the checked setters, so the slot written is always the one for
            // the shared kind.
            if (m_type == EcsAtomicType.BOOLEAN) {
                setBooleanValue(source.getBooleanValue());
                return;
            }

            if (m_type == EcsAtomicType.FLOAT) {
                setFloatValue(source.getFloatValue());
                return;
            }

            if (m_type == EcsAtomicType.DOUBLE) {
                setDoubleValue(source.getDoubleValue());
                return;
            }

            if (m_type == EcsAtomicType.INT) {
                setIntValue(source.getIntValue());
                return;
            }

            // Reached only for a kind outside the five handled above.
            if (m_type != EcsAtomicType.LONG) {
                throw new IllegalStateException(new StringBuilder("Assertion: Unknown type ").append(source.getType().ToString()).ToString());
            }

            setLongValue(source.getLongValue());
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 54, 107, 112, 111, 117, 110, 117, 115, 117, 115, 101, 159, 11, 107, 112, 111, 117, 110, 117, 115, 117, 115, 101, 191, 11, 159, 11 })]
        public virtual void runOperator(EcsOperatorType @operator) {
            // Only INCREMENT and DECREMENT are supported. Each adds or subtracts 1 in the slot for
            // the current kind; an INT of 7 becomes 8 after INCREMENT, and a BOOLEAN store throws
            // UnsupportedOperationException.
            if (@operator == EcsOperatorType.INCREMENT) {
                if (m_type == EcsAtomicType.LONG) {
                    m_longValue = (m_longValue + 1L);
                    return;
                }

                if (m_type == EcsAtomicType.INT) {
                    m_intValue++;
                    return;
                }

                if (m_type == EcsAtomicType.FLOAT) {
                    // Adding 1 to a large float may leave it unchanged: 16777216f + 1f stays
                    // 16777216f.
                    m_floatValue = (m_floatValue + 1f);
                    return;
                }

                if (m_type != EcsAtomicType.DOUBLE) {
                    throw new UnsupportedOperationException(new StringBuilder("Increment not supported for ").append(m_type.ToString()).ToString());
                }

                // The literal 1f is widened to double, so this adds exactly 1.0.
                m_doubleValue = (m_doubleValue + 1f);
                return;
            }

            // Any operator other than the two above is rejected before the kind is looked at.
            if (@operator != EcsOperatorType.DECREMENT) {
                throw new UnsupportedOperationException(new StringBuilder("Operation not supported: ").append(m_type.ToString()).ToString());
            }

            if (m_type == EcsAtomicType.LONG) {
                m_longValue = (m_longValue - 1L);
                return;
            }

            if (m_type == EcsAtomicType.INT) {
                m_intValue--;
                return;
            }

            if (m_type == EcsAtomicType.FLOAT) {
                m_floatValue = (m_floatValue - 1f);
                return;
            }

            if (m_type != EcsAtomicType.DOUBLE) {
                throw new UnsupportedOperationException(new StringBuilder("Decrement not supported for ").append(m_type.ToString()).ToString());
            }

            m_doubleValue = (m_doubleValue - 1f);
        }

        #endregion Methods
    }

    #endregion
}
