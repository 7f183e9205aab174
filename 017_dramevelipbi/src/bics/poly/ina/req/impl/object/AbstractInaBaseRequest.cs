/*
 * Base for INA requests. It holds the request type, the effective capability set, the query id and
 * the client info, and it turns polymorphic variable descriptions into INA variable objects. The
 * constructor derives the capability set through the request type, and supportsServerCapability
 * tests membership in that derived set. newJson passes this request to the request type's JSON
 * factory, which can read the request back through its getters. Subclasses supply getPolyVariables
 * and newLayout; newVariables maps each poly variable through newVariable, and member variables
 * get a filter store built from all of their filters.
 */
using System;
using System.Runtime.CompilerServices;

using java;
using java.lang;
using java.util;

using IKVM.Attributes;

using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.filter;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.variable;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;
using dramevel.ip.bi.bics.poly.ina.req.impl.@object.variable;
using dramevel.ip.bi.bics.poly.ina.req.impl.type;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object {

    [Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaRequestExtended" })]
    internal abstract class AbstractInaBaseRequest : java.lang.Object, IInaRequestExtended
    {

        // Drives getType, getPurpose, the capability set and the JSON factory, so one value
        // decides the request's kind and its serialization.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private InaJsRequestType requestType;

        // Holds the set returned by newAllCapabilities, not the constructor argument itself;
        // subclasses can read it directly.
        [Modifiers(Modifiers.Protected | Modifiers.Final)]
        [Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
        protected internal Set capabilities;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IPolyQueryId queryId;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IPolyClientInfo clientInfo;

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>;")]
        protected internal abstract List getPolyVariables();

        [HideFromReflection]
        public abstract IInaLayout newLayout();

        // Picks the INA variable variant in a fixed order: empty, then simple numeric value, then
        // info object member; any other variable type throws IllegalArgumentException.
        [LineNumberTable(new byte[]
        {
            159, 117, 67, 113, 142, 107, 159, 4,
            107, 103, 149
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual IInaVariable newVariable(IPolyVariable polyVariable, bool forceEmpty)
        {
            // The emptiness check comes first, so an empty simple variable never reaches the
            // Double cast below; forceEmpty overrides content, though newVariables always passes
            // false.
            if (polyVariable.isEmpty() || forceEmpty)
            {
                return new InaVariableEmpty(polyVariable.getId());
            }
            else if (polyVariable is IPolyVariableSimpleValue)
            {
                // The assigned value must be a java.lang.Double, otherwise the cast fails; for
                // example, an assigned 3.5 yields a numeric variable holding 3.5.
                return new InaVariableSimpleNumeric(polyVariable.getId(), ((java.lang.Double)((IPolyVariableSimpleValue)polyVariable).getAssignedValue()).doubleValue());
            }
            else if (polyVariable is IPolyVariableInfoObjectMember)
            {
                IPolyVariableInfoObjectMember variable = (IPolyVariableInfoObjectMember)polyVariable;
                return new InaVariableMember(polyVariable.getId(), newInaFilterStore(variable));
            }
            throw java.lang.Throwable.__unmap(new IllegalArgumentException());
        }

        // Flattens the filters of every dimension filter list into one list, in iteration order,
        // and takes the presentation id from the first filter only. For example, two lists holding
        // 2 and 1 filters give 3 INA filters with the first filter's presentation.
        [LineNumberTable(new byte[]
        {
            64, 98, 103, 108, 121, 105, 124, 102,
            141, 124, 233, 59, 9, 232, 74
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IInaFilterStore newInaFilterStore(IPolyVariableInfoObjectMember variable)
        {
            // Stays null if the variable has no filters at all, and then the store is built with a
            // null id and an empty list.
            string presentationId = null;
            List list = variable.getFilters();
            // The capacity counts dimension lists rather than filters and is only an initial size.
            ArrayList inaFilters = new ArrayList(list.size());
            Iterator it = list.iterator();
            while (it.hasNext())
            {
                IPolyDimensionFilterList dimensionFilter = (IPolyDimensionFilterList)it.next();
                List filters = dimensionFilter.getFilters();
                Iterator filterIt = filters.iterator();
                while (filterIt.hasNext())
                {
                    IPolyFilterWithPresentation filterWithPresentation = (IPolyFilterWithPresentation)filterIt.next();
                    // Presentations of later filters are ignored, even if they differ from the
                    // first.
                    if (presentationId == null)
                    {
                        presentationId = filterWithPresentation.getPresentation().getId();
                    }
                    // Only the filter function and the hierarchy filtering option are forwarded;
                    // the other two factory arguments are passed as null.
                    IInaFilter inaFilter = InaFilterFactory.INSTANCE.newFilter(filterWithPresentation.getFilterFunction(), null, filterWithPresentation.getHierarchyFilteringOption(), null);
                    inaFilters.add(inaFilter);
                }
            }
            // The value type is fixed to STRING for every member variable.
            return new InaPresentationFilterStore(presentationId, PolyValueType.STRING, inaFilters);
        }

        [LineNumberTable(new byte[]
        {
            159, 183, 104, 103, 114, 103, 104
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/poly/ina/req/impl/type/InaJsRequestType;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)V")]
        public AbstractInaBaseRequest(InaJsRequestType requestType, Set capabilities, IPolyQueryId queryId, IPolyClientInfo clientInfo)
        {
            this.requestType = requestType;
            // The passed capabilities are merged by the request type's capability descriptor, so
            // the stored set can differ from the argument.
            this.capabilities = requestType.getCapabilities().newAllCapabilities(capabilities);
            this.queryId = queryId;
            this.clientInfo = clientInfo;
        }

        public virtual InaJsRequestType getRequestType()
        {
            return this.requestType;
        }

        [LineNumberTable((ushort)55)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual InaRequestType getType()
        {
            return this.requestType.getInaType();
        }

        [LineNumberTable((ushort)60)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IInaQueryId newQueryId()
        {
            // Creates a new InaQueryId wrapper on each call rather than caching one.
            return new InaQueryId(this.queryId);
        }

        [Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
        public virtual Set getCapabilities()
        {
            return this.capabilities;
        }

        [LineNumberTable((ushort)70)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool supportsServerCapability(InaCapabilityType capability)
        {
            // Tests membership in the merged set built in the constructor.
            return this.capabilities.contains(capability);
        }

        [LineNumberTable(new byte[]
        {
            25, 108
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IJsonObject newJson()
        {
            IInaReqRootFactory jsonFactory = this.requestType.getJsonFactory();
            // The factory receives this request and the result is cast to IJsonObject; the cast
            // fails if the factory returns another type.
            return (IJsonObject)jsonFactory.newJson(this);
        }

        [LineNumberTable((ushort)81)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getPurpose()
        {
            // The purpose is the request type's name() value, so it changes whenever the request
            // type constant is renamed.
            return this.requestType.name();
        }

        public virtual IPolyClientInfo getClientInfo()
        {
            return this.clientInfo;
        }

        [LineNumberTable(new byte[]
        {
            41, 103, 108, 120, 47, 168
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/variable/IInaVariable;>;")]
        protected internal virtual List newVariables()
        {
            // Results keep the order of getPolyVariables, one INA variable per poly variable; an
            // unsupported variable type aborts the whole list with an exception.
            List polyVariables = this.getPolyVariables();
            List result = new ArrayList(polyVariables.size());
            Iterator it = polyVariables.iterator();
            while (it.hasNext())
            {
                IPolyVariable polyVariable = (IPolyVariable)it.next();
                result.add(this.newVariable(polyVariable, false));
            }
            return result;
        }
    }
}
