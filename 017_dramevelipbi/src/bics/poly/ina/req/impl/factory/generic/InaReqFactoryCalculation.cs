/*
 * Serializes a list of calculated measures into a JSON array for an InA request, through a single
 * enum instance. newJson walks the measures, sending restrictions to newRestrictionJson and
 * formulas to newFormulaJson; measures of any other kind are left out of the array. A formula's
 * expression tree is rebuilt recursively: newGenericFormulaJson dispatches each node to the
 * member, constant or function builder, and the function builder calls back into it for every
 * argument. JSON objects and arrays come from InaReqJsonServiceFactory, and the filter content of
 * restrictions comes from InaReqFactoryFilters.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.formula;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;
using dramevel.ip.bi.bics.poly.ina.req.impl.type;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
    /// <summary>
    /// Implements the template-array contract with a list of measures as input; the object-typed
    /// newJson overload forwards to the typed one.
    /// </summary>
    [Implements(new[] { "dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateArray" })]
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/InaReqFactoryCalculation;>;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplateArray<Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaMeasure;>;>;")]
    public sealed class InaReqFactoryCalculation : java.lang.Enum, IInaReqTemplateArray
    {
        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            INSTANCE,
        }

        [LineNumberTable(new byte[] { 159, 166, 16 })]
        static InaReqFactoryCalculation()
        {
            // Creates the sole constant before any member can read it, and records it as the only
            // entry that values returns.
            instance = new InaReqFactoryCalculation("INSTANCE", 0);
            allValues = (new InaReqFactoryCalculation[] {
            INSTANCE
            });
        }

        [LineNumberTable(22)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private InaReqFactoryCalculation(string a, int b) : base(a, b)
        {
            GC.KeepAlive(this);
        }

        // The shared instance. The class has no instance fields, so this one object serves every
        // call.
        public static InaReqFactoryCalculation INSTANCE
        {
            [HideFromJava]
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            get { return instance; }
        }

        [LineNumberTable(new byte[] { 159, 182, 113, 114 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJsonObject newRestrictionJson(IInaRestriction rr)
        {
            // The filter factory builds the object, and the restriction's id is then added to it
            // under Name.
            IJsonObject iJsonObject = InaReqFactoryFilters.INSTANCE.newJson(rr.getFilters());
            iJsonObject.put("Name", rr.getId());
            return iJsonObject;
        }

        [LineNumberTable(new byte[] {
            159, 188, 102, 114, 120, 103, 102, 124, 113, 102,
            126, 46, 168, 173
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJsonObject newFormulaJson(IInaFormula formula)
        {
            // Resulting shape: Name, Formula and, when an exception aggregation is set, its
            // aggregation type key plus an optional dimension list.
            IJsonObject iJsonObject = InaReqJsonServiceFactory.newJsonObject();
            iJsonObject.put("Name", formula.getId());
            iJsonObject.put("Formula", newGenericFormulaJson(formula.getRoot()));
            IPolyExceptionAggregation exceptionAggregation = formula.getExceptionAggregation();
            if (exceptionAggregation != null)
            {
                iJsonObject.put("ExceptionAggregation", InaExceptionAggregationType.of(exceptionAggregation.getAggregationType()).getKey());
                // The dimension array is written only when there is at least one context
                // dimension; with an empty set, ExceptionAggregationDimensions is left out
                // entirely.
                if (exceptionAggregation.getContextDimensions().size() > 0)
                {
                    IJsonArray iJsonArray = InaReqJsonServiceFactory.newJsonArray();
                    Iterator iterator = exceptionAggregation.getContextDimensions().iterator();
                    while (iterator.hasNext())
                    {
                        IPolyDimension polyDimension = (IPolyDimension)iterator.next();
                        iJsonArray.put(polyDimension.getId());
                    }
                    iJsonObject.put("ExceptionAggregationDimensions", iJsonArray);
                }
            }
            return iJsonObject;
        }

        [LineNumberTable(new byte[] {
            14, 107, 143, 107, 143, 107, 143
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJsonObject newGenericFormulaJson(IInaFormulaObject obj)
        {
            // Node types are checked in this order: query object, constant, operator. A node that
            // is none of these raises IllegalStateException, which aborts the whole newJson call.
            if (obj is IInaFormulaQueryObject)
            {
                return newFormulaQueryObject((IInaFormulaQueryObject)obj);
            }
            if (obj is IInaFormulaConstant)
            {
                return newFormulaConstant((IInaFormulaConstant)obj);
            }
            if (obj is IInaFormulaOperator)
            {
                return newFormulaFunction((IInaFormulaOperator)obj);
            }
            throw Throwable.__unmap(new IllegalStateException("Not a valid formula"));
        }

        [LineNumberTable(new byte[] { 27, 102, 102, 114, 109 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJsonObject newFormulaQueryObject(IInaFormulaQueryObject obj)
        {
            // Wraps the id as a Member object that contains Name.
            IJsonObject iJsonObject = InaReqJsonServiceFactory.newJsonObject();
            IJsonObject iJsonObject2 = InaReqJsonServiceFactory.newJsonObject();
            iJsonObject2.put("Name", obj.getId());
            iJsonObject.put("Member", iJsonObject2);
            return iJsonObject;
        }

        [LineNumberTable(new byte[] {
            48, 102, 102, 109, 119, 109
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJsonObject newFormulaConstant(IInaFormulaConstant constant)
        {
            IJsonObject iJsonObject = InaReqJsonServiceFactory.newJsonObject();
            IJsonObject iJsonObject2 = InaReqJsonServiceFactory.newJsonObject();
            // Value is written first, then ValueType from the constant's type key, and both are
            // nested under Constant.
            putWithCorrectType(iJsonObject2, constant.getValue());
            iJsonObject2.put("ValueType", constant.getType().getKey());
            iJsonObject.put("Constant", iJsonObject2);
            return iJsonObject;
        }

        [LineNumberTable(new byte[] {
            35, 102, 102, 119, 102, 126, 47, 168,
            109, 109
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJsonObject newFormulaFunction(IInaFormulaOperator op)
        {
            IJsonObject iJsonObject = InaReqJsonServiceFactory.newJsonObject();
            IJsonObject iJsonObject2 = InaReqJsonServiceFactory.newJsonObject();
            // Example: an operator whose arguments are member a and constant 1 yields Function,
            // with Name set to the operator type's key and Parameters holding Member a and
            // Constant 1.0, in argument order.
            iJsonObject2.put("Name", op.getOperatorType().getKey());
            IJsonArray iJsonArray = InaReqJsonServiceFactory.newJsonArray();
            Iterator iterator = op.getArguments().iterator();
            while (iterator.hasNext())
            {
                IInaFormulaObject argument = (IInaFormulaObject)iterator.next();
                // Recursion depth follows the nesting of the formula tree.
                iJsonArray.put(newGenericFormulaJson(argument));
            }
            iJsonObject2.put("Parameters", iJsonArray);
            iJsonObject.put("Function", iJsonObject2);
            return iJsonObject;
        }

        [LineNumberTable(new byte[] { 57, 107, 151, 107, 151 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void putWithCorrectType(IJsonObject jsonConstant, object constant)
        {
            if (constant is java.lang.Boolean)
            {
                // Booleans are stored as JSON booleans.
                jsonConstant.put("Value", ((java.lang.Boolean)constant).booleanValue());
            }
            if (constant is Number)
            {
                // Any Number is stored as a double, so an integer 5 is written as 5.0. A constant
                // that is neither a boolean nor a number gets no Value entry.
                jsonConstant.put("Value", ((Number)constant).doubleValue());
            }
        }

        [LineNumberTable(new byte[] {
            159, 170, 102, 120, 107, 115, 112, 243,
            60, 232, 71
        })]
        [Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaMeasure;>;)Lcom/sap/ip/bi/bics/json/api/IJsonArray;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IJsonArray newJson(List measures)
        {
            IJsonArray iJsonArray = InaReqJsonServiceFactory.newJsonArray();
            Iterator iterator = measures.iterator();
            while (iterator.hasNext())
            {
                IInaMeasure measure = (IInaMeasure)iterator.next();
                // The output array keeps the order of the input list, minus any skipped measures.
                if (measure is IInaRestriction)
                {
                    iJsonArray.put(newRestrictionJson((IInaRestriction)measure));
                }
                else if (measure is IInaFormula)
                {
                    iJsonArray.put(newFormulaJson((IInaFormula)measure));
                }
            }
            return iJsonArray;
        }

        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object newJson(object obj)
        {
            // Accepts the untyped argument that the interface requires; an argument that is not a
            // List fails the cast.
            return newJson((List)obj);
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static InaReqFactoryCalculation[] values()
        {
            InaReqFactoryCalculation[] array = allValues;
            // Returns a fresh copy so callers cannot replace entries in the shared array.
            InaReqFactoryCalculation[] copy = new InaReqFactoryCalculation[array.Length];
            System2.arraycopy(array, 0, copy, 0, array.Length);
            return copy;
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static InaReqFactoryCalculation valueOf(string s)
        {
            // Looks the name up among the declared constants. Only INSTANCE matches, and any other
            // name raises IllegalArgumentException.
            return (InaReqFactoryCalculation)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(InaReqFactoryCalculation).TypeHandle), s);
        }

        // Backing field for INSTANCE, set by the static constructor.
        internal static InaReqFactoryCalculation instance;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static InaReqFactoryCalculation[] allValues;
    }
}
