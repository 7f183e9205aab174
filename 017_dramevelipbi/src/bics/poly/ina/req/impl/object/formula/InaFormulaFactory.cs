/*
 * Converts a poly formula tree into the INA formula object tree, reached through the single
 * INSTANCE value of an enum-style class. newFormula picks a branch by runtime type: operators are
 * rebuilt recursively by newFormulaOperator, and dimension, measure and constant operands go
 * through newFormulaOperand. A bare top-level constant is instead wrapped in a two-argument
 * operator with a neutral dummy partner. After an operator's arguments are built,
 * convertIfNecessary rewrites percentage operators into plain division and multiplication. A null
 * from any operand makes its enclosing operator null, and unsupported kinds raise
 * UnsupportedOperationException.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula
{
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/object/formula/InaFormulaFactory;>;")]
    [Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
    public sealed class InaFormulaFactory : java.lang.Enum
    {
        /// <summary>
        /// The only enum value; the INSTANCE property returns it.
        /// </summary>
        internal static dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaFactory instance;

        /// <summary>
        /// Backing array for values(), which hands out copies so that this array stays unchanged.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaFactory[] valuesArray;

        /// <summary>
        /// Filled lazily by getConstantTypeSwitchMap and null until first use.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static int[] constantTypeSwitchMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void triggerStaticInit()
        {
        }

        public static InaFormulaFactory INSTANCE
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get
            {
                return instance;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 169, 98, 107, 109, 112, 109, 112, 141 })]
        public dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject newFormula(dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject polyObject)
        {
            object formulaObject;
            // The constant check comes before the general operand check. So a constant at the top
            // of the tree is wrapped in an operator, while a constant inside an operator becomes a
            // plain constant through newFormulaOperand.
            if (polyObject is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator)
            {
                formulaObject = newFormulaOperator((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator)(object)polyObject);
            }
            else if (polyObject is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandConstant)
            {
                formulaObject = newFormulaOperatorWrappingConstant((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandConstant)(object)polyObject);
            }
            else
            {
                // Any other kind of object, and a null polyObject, falls through to null.
                formulaObject = ((!(polyObject is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperand))
                    ? null
                    : newFormulaOperand((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperand)(object)polyObject));
            }

            object castSource = formulaObject;
            dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject result = castSource as dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject;
            // A non-null result that is not an IInaFormulaObject raises
            // IncompatibleClassChangeError; null passes through unchanged.
            if (!(castSource is dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject) && castSource != null)
            {
                throw new java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject");
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(22)]
        private InaFormulaFactory(string @string, int ordinal)
            : base(@string, ordinal)
        {
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 181, 102, 125, 98, 107, 109, 112, 141, 102,
            130, 232, 54, 232, 76, 109, 106
        })]
        private dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaOperator newFormulaOperator(dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator polyOperator)
        {
            // Arguments keep the order of the poly operands.
            java.util.ArrayList arrayList = new java.util.ArrayList();
            java.util.Iterator iterator = polyOperator.getOperands().iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject polyFormulaObject = 
                    (dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject)(object)iterator.next();
                
                object operand = null;
                // Nested operators recurse, so the tree is converted depth first. An object that
                // is neither an operator nor an operand leaves operand null.
                if (polyFormulaObject is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator)
                {
                    operand = newFormulaOperator((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator)(object)polyFormulaObject);
                }
                else if (polyFormulaObject is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperand)
                {
                    operand = newFormulaOperand((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperand)(object)polyFormulaObject);
                }

                // One unconvertible operand makes the whole operator null, for example a dimension
                // operand with no dimension or a measure the measure factory cannot build.
                // newFormula then passes that null upward through every enclosing operator.
                if (operand == null)
                {
                    return null;
                }

                arrayList.add(operand);
            }

            // The operator type is mapped only after all operands succeeded. The result still goes
            // through convertIfNecessary to handle percentage types.
            dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType formulaOperatorType = 
                dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType.of(polyOperator.getFormulaOperatorType());
            
            return convertIfNecessary(new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaOperator(arrayList, formulaOperatorType)
            );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 41, 102, 104, 104, 110 })]
        private dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaOperator newFormulaOperatorWrappingConstant(dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandConstant operandConstant)
        {
            // Worked example: a numeric constant 5 becomes SUMMATION(5.0, 0.0), and a boolean
            // constant b becomes AND(b, TRUE). In both cases the dummy is the neutral element, so
            // the operator evaluates to the constant itself.
            java.util.ArrayList arguments = new java.util.ArrayList();
            dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaConstant inaFormulaConstant = newFormulaConstant(operandConstant);
            arguments.add((object)inaFormulaConstant);
            // newDummyConstant and getDummyOperator read the same switch map, so the dummy value
            // and the operator match the constant's type. A type with no map entry throws from
            // newDummyConstant before the operator is built.
            arguments.add((object)newDummyConstant(inaFormulaConstant));
            return new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaOperator(arguments, getDummyOperator(inaFormulaConstant));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 8, 107, 108, 102, 130, 137, 107, 108, 103, 102, 130, 137, 107, 143 })]
        private dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject newFormulaOperand(dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperand polyFormulaOperand)
        {
            // A dimension operand whose value is null yields null, which in turn makes any
            // enclosing operator null.
            if (polyFormulaOperand is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandDimension)
            {
                dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension polyValue = 
                    ((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandDimension)(object)polyFormulaOperand).getPolyValue();
                
                return ((polyValue == null) ? null : dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaDimension.newInstance(polyValue));
            }

            if (polyFormulaOperand is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandMeasure)
            {
                dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure polyValue2 = 
                    ((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandMeasure)(object)polyFormulaOperand).getPolyValue();
                
                // The measure is built by InaDerivedMeasureFactory; if that returns null, this
                // branch yields null instead of a formula measure.
                dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure inaMeasure = dramevel.ip.bi.bics.poly.ina.req.impl.@object.InaDerivedMeasureFactory.newMeasure(polyValue2);
                
                return ((inaMeasure == null) ? null : new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaMeasure(inaMeasure));
            }

            if (polyFormulaOperand is dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandConstant)
            {
                return newFormulaConstant((dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandConstant)(object)polyFormulaOperand);
            }

            // Any other operand kind is rejected with an exception rather than turned into null.
            throw (Exception)java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            53, 103, 118, 130, 103, 109, 141, 146, 104, 112,
            105, 117, 109, 138, 106, 142, 104, 106, 118, 110
        })]
        private dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaOperator convertIfNecessary(dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaOperator inaOperator)
        {
            dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType operatorType = inaOperator.getOperatorType();
            // Every operator type except PERCENT_SHARE and PERCENT_VARIANCE is returned unchanged.
            if (operatorType != dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType.PERCENT_SHARE && 
                operatorType != dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType.PERCENT_VARIANCE)
            {
                return inaOperator;
            }

            // Both percentage types read two arguments; with fewer than two, the List lookup
            // throws IndexOutOfBoundsException.
            java.util.List arguments6 = inaOperator.getArguments();
            dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject firstArgument = 
                (dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject)(object)arguments6.get(0);
            
            dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject inaFormulaObject = 
                (dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject)(object)arguments6.get(1);
            
            // The divisor is the absolute value of the second argument.
            dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaOperator inaFormulaOperator = 
                new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaOperator(java.util.Collections.singletonList((object)inaFormulaObject), dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType.ABSOLUTE);
            
            java.util.ArrayList arrayList = new java.util.ArrayList(2);
            // PERCENT_SHARE(a, b) becomes MULTIPLICATION(DIVISION(a, ABSOLUTE(b)), 100.0). With a
            // = 30 and b = 120 the tree reads 30 / |120| × 100.
            if (inaOperator.getOperatorType() == dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType.PERCENT_SHARE)
            {
                arrayList.add((object)firstArgument);
            }
            else if (inaOperator.getOperatorType() == dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType.PERCENT_VARIANCE)
            {
                // PERCENT_VARIANCE(a, b) becomes MULTIPLICATION(DIVISION(SUBTRACTION(a, b),
                // ABSOLUTE(b)), 100.0). The subtraction takes the operator's own argument list, so
                // any arguments past the second go into it as well. With a = 150 and b = 120 the
                // tree reads (150 − 120) / |120| × 100.
                dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaOperator inaFormulaOperator2 = 
                    new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaOperator(arguments6, dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType.SUBTRACTION);
                
                arrayList.add((object)inaFormulaOperator2);
            }

            // The absolute divisor is added second, so it is the right-hand operand of the
            // division.
            arrayList.add((object)inaFormulaOperator);

            dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaOperator inaFormulaOperator3 = 
                new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaOperator(arrayList, dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType.DIVISION);
            
            java.util.ArrayList arguments = new java.util.ArrayList(2);
            arguments.add((object)inaFormulaOperator3);
            // Multiplying by 100.0 turns the ratio into a percentage.
            arguments.add((object)new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaConstantDouble(100.0));

            dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaOperator inaFormulaOperator4 = 
                new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaOperator(arguments, dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType.MULTIPLICATION);
            
            return inaFormulaOperator4;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 30, 103, 107, 147, 107, 142 })]
        private dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaConstant newFormulaConstant(dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandConstant polyFormulaOperandConstant)
        {
            // Boxed numbers of any kind become doubles, so an Integer 7 becomes 7.0. A long beyond
            // 2^53 loses precision in doubleValue.
            object polyValue = polyFormulaOperandConstant.getPolyValue();

            if (polyValue is java.lang.Number)
            {
                return new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaConstantDouble(((java.lang.Number)polyValue).doubleValue());
            }
            else if (polyValue is java.lang.Boolean)
            {
                return new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaConstantBoolean((java.lang.Boolean)polyValue);
            }

            // Any other value is rejected, including null, which matches neither check.
            throw (Exception)java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 81, 159, 6, 141, 141 })]
        private dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaConstant newDummyConstant(dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaConstant inaFormulaConstant)
        {
            // Case 1 is DOUBLE and case 2 is BOOLEAN, as set in getConstantTypeSwitchMap. The
            // switch goes through that map rather than raw ordinals, so it does not depend on the
            // enum's declaration order.
            switch (getConstantTypeSwitchMap()[inaFormulaConstant.getType().ordinal()])
            {
                case 1:
                    return new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaConstantDouble(0.0f);

                case 2:
                    return new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaConstantBoolean(java.lang.Boolean.TRUE);
                default:
                    throw (Exception)java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 92, 159, 6, 134, 134 })]
        private dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType getDummyOperator(dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaConstant inaFormulaConstant)
        {
            // These cases must stay in step with newDummyConstant: SUMMATION pairs with the 0.0
            // dummy and AND with the TRUE dummy.
            switch (getConstantTypeSwitchMap()[inaFormulaConstant.getType().ordinal()])
            {
                case 1:
                    return dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType.SUMMATION;

                case 2:
                    return dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType.AND;
                default:
                    throw (Exception)java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(22)]
        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        internal static int[] getConstantTypeSwitchMap()
        {
            // Not synchronised, so two threads may each build an array. Both build the same
            // contents, and either one may end up stored.
            int[] result = constantTypeSwitchMap;
            if (result != null)
            {
                return result;
            }

            // Entries default to 0, which no switch case handles. A constant type without a
            // mapping therefore throws UnsupportedOperationException in the callers.
            int[] array = new int[dramevel.ip.bi.bics.poly.ina.req.impl.type.InaFormulaConstantType.values().Length];
            try
            {
                // NoSuchFieldError is swallowed, so a missing enum constant only leaves its slot
                // at 0 instead of failing the whole map.
                array[dramevel.ip.bi.bics.poly.ina.req.impl.type.InaFormulaConstantType.BOOLEAN.ordinal()] = 2;
            }
            catch (java.lang.NoSuchFieldError)
            {
            }

            try
            {
                array[dramevel.ip.bi.bics.poly.ina.req.impl.type.InaFormulaConstantType.DOUBLE.ordinal()] = 1;
            }
            catch (java.lang.NoSuchFieldError)
            {
            }

            return constantTypeSwitchMap = array;
        }

        [LineNumberTable(new byte[] { 159, 166, 16 })]
        static InaFormulaFactory()
        {
            // Ordinal 0 matches __Enum.INSTANCE.
            instance = new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaFactory("INSTANCE", 0);
            valuesArray = new dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaFactory[1] { INSTANCE };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static InaFormulaFactory[] values()
        {
            // Returns a fresh copy on each call so callers cannot change valuesArray.
            InaFormulaFactory[] array = valuesArray;
            int start = 0;
            int length;
            InaFormulaFactory[] array2 = new InaFormulaFactory[length = array.Length];
            InaFormulaFactory[] result = array2;
            java.lang.System2.arraycopy((object)array, start, (object)array2, 0, length);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public static InaFormulaFactory valueOf(string name)
        {
            // Delegates to Enum.valueOf, which accepts only the exact name "INSTANCE" and throws
            // IllegalArgumentException for any other non-null name.
            return (dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaFactory)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula.InaFormulaFactory).TypeHandle), name);
        }

        [Serializable]
        [HideFromJava]
        public enum __Enum : int
        {
            INSTANCE = 0
        }
    }
}
