/*
 * Builds the JSON array that describes a list of request variables. Each variable becomes an
 * object carrying its Name. Simple numeric variables also get a SimpleNumericValues array, and
 * member variables get a Values object built by the filter factory. The class follows the Java
 * enum pattern with the single INSTANCE constant, which callers use as the template. The
 * object-typed newJson overload casts its argument to List and hands it to the typed overload.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.variable;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using java.util;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
    public sealed class InaReqFactoryVariables : java.lang.Enum, IInaReqTemplateArray, IInaReqTemplate, IInaReqTemplateBase
    {
        private static readonly InaReqFactoryVariables instance = new InaReqFactoryVariables("INSTANCE", 0);

        private static readonly InaReqFactoryVariables[] allValues = new InaReqFactoryVariables[] { instance };

        private InaReqFactoryVariables(string str, int i) : base(str, i)
        {
        }

        public static InaReqFactoryVariables INSTANCE
        {
            get
            {
                return instance;
            }
        }

        [IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/variable/IInaVariable;>;)Lcom/sap/ip/bi/bics/json/api/IJsonArray;")]
        public IJsonArray newJson(List variables)
        {
            IJsonArray jsonArray = InaReqJsonServiceFactory.newJsonArray();
            Iterator iterator = variables.iterator();
            while (iterator.hasNext())
            {
                IInaVariable variable = (IInaVariable)iterator.next();
                IJsonObject jsonObject = InaReqJsonServiceFactory.newJsonObject();
                jsonObject.put("Name", variable.getId());
                // The object is appended before the type checks, so an empty variable still
                // contributes an object holding only its Name.
                jsonArray.put(jsonObject);
                if (variable is IInaVariableEmpty)
                {
                    continue;
                }
                // This check and the member check below are independent, so a variable
                // implementing both interfaces receives both keys.
                if (variable is IInaVariableSimpleNumeric)
                {
                    IJsonArray jsonArray2 = InaReqJsonServiceFactory.newJsonArray();
                    // The value is passed as a double inside a one-element array.
                    jsonArray2.put(((IInaVariableSimpleNumeric)variable).getValue().doubleValue());

                    jsonObject.put("SimpleNumericValues", jsonArray2);
                }
                if (variable is IInaVariableMember)
                {
                    IInaVariableMember variableMember = (IInaVariableMember)variable;
                    // The single member value is wrapped in a singleton list because the filter
                    // factory takes a list.
                    IJsonObject jsonObject2 = InaReqFactoryFilters.INSTANCE.newJson(Collections.singletonList(variableMember.getValue()));
                    jsonObject.put("Values", jsonObject2);
                }
            }
            return jsonArray;
        }

        public object newJson(object arg)
        {
            // An argument that is not a List makes the cast throw an InvalidCastException.
            return newJson((List)arg);
        }

        public static InaReqFactoryVariables[] values()
        {
            // Each call returns a fresh copy, so callers cannot change the shared allValues array.
            InaReqFactoryVariables[] copy = new InaReqFactoryVariables[allValues.Length];
            java.lang.System2.arraycopy(allValues, 0, copy, 0, allValues.Length);
            return copy;
        }

        public static InaReqFactoryVariables valueOf(string name)
        {
            return (InaReqFactoryVariables)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqFactoryVariables).TypeHandle), name);
        }

    }
}
