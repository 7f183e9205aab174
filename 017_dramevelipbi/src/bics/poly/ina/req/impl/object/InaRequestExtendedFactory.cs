/*
 * A single-constant Java-style enum that builds INA request objects from poly requests. The static
 * constructor creates INSTANCE with ordinal 0 and stores it as the only entry of the values array.
 * values() returns a copy, and valueOf resolves a name through java.lang.Enum. Most factory
 * methods pass their arguments straight to a request constructor. newMemberRequest is the
 * exception: it reads the dimension, properties, limits, flags, filters and sorting from the poly
 * request and assembles a derived INA dimension first.
 */
using System;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.request.member;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.sort;
using dramevel.ip.bi.bics.poly.ina.req.impl.type;


using java;
using java.util;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object {

    public sealed class InaRequestExtendedFactory : java.lang.Enum {

        /// <summary>
        /// Assigned once in the static constructor and read through the INSTANCE property.
        /// </summary>
        internal static InaRequestExtendedFactory instance;
        /// <summary>
        /// Holds the single constant; values() clones it so callers cannot change the shared array.
        /// </summary>
        private static InaRequestExtendedFactory[] valuesArray;

        public IInaRequestExtended newResultSetRequest(Set capabilities, IPolyResultSetRequest request, IInaCapability inaCapability, IPolyClientInfo clientInfo) {
            return new InaRequestResultSet(capabilities, request, inaCapability, clientInfo);
        }

        /// <summary>
        /// The properties assigned to the request's own dimension supply the conditional
        /// aggregation flag, and the primary query of the composition becomes the request's query
        /// id.
        /// </summary>
        public IInaRequestExtended newMemberRequest(Set capabilities, IPolyMemberRequest polyRequest, IInaCapability inaCapability, bool includeAttributeNames, IPolyClientInfo clientInfo) {
            IPolyDimension dimension = polyRequest.getDimension();
            IPolyDrillableProperties properties = polyRequest.getAssignedProperties(dimension);
            java.lang.Integer maxMembers = polyRequest.getMaxMembers();
            Set globalFlags = polyRequest.getGlobalFlags();
            IPolyQueryId queryId = polyRequest.getQueryComposition().getPrimaryQuery();
            List dynamicFilters = polyRequest.getDynamicFilters();
            bool conditionalAggregationVisibility = properties.isConditionalAggregationVisibility();
            InaDimensionDerived inaDimension = new InaDimensionDerived(dimension, properties, maxMembers, globalFlags, true, conditionalAggregationVisibility);
            // With includeAttributeNames false, the list returned by getAttributeNames is emptied
            // after construction, so the built dimension carries no attribute names.
            if (!includeAttributeNames) {
                inaDimension.getAttributeNames().clear();
            }
            // A null member sorting gives a null sort member, so the request is sent without
            // sorting.
            InaSortMember sortMember = newSortMember(polyRequest.getMemberSorting());
            List variables = polyRequest.getVariables();
            List fixedFilters = polyRequest.getFixedFilters();
            return new InaRequestMember(inaDimension, capabilities, queryId, dynamicFilters, fixedFilters, sortMember, variables, inaCapability, polyRequest.getVariableOfValueHelp(), clientInfo);
        }

        public IInaRequest newLevelsRequest(Set capabilities, IPolyLevelRequest polyRequest, IPolyQueryId queryId, IPolyClientInfo clientInfo) {
            return new InaRequestLevel(capabilities, polyRequest, queryId, clientInfo);
        }

        public IInaRequestExtended newGenericRequest(Set capabilities, IPolyQueryId id, InaJsRequestType requestType, IPolyClientInfo clientInfo) {
            return new InaRequestGeneric(requestType, capabilities, id, clientInfo);
        }

        /// <summary>
        /// Measure members use a simple measure structure with empty dynamic filters, fixed filters
        /// and variables, no sorting and no value-help variable.
        /// </summary>
        public IInaRequestExtended newMeasureMemberRequest(Set capabilities, IPolyQueryId id, String dimensionId, String dimensionHierarchyId, IInaCapability inaCapability, List presentations, IPolyClientInfo clientInfo) {
            List list = (List) Collections.emptyList();
            return new InaRequestMember(new InaMeasureStructureSimple(dimensionId, dimensionHierarchyId, presentations), capabilities, id, Collections.emptyList(), (List) list, (InaSortMember) null, Collections.emptyList(), inaCapability, null, clientInfo);
        }

        /// <summary>
        /// Private, so the static constructor creates the only instance.
        /// </summary>
        private InaRequestExtendedFactory(String str, int i) : base(str, i) {
            GC.KeepAlive(this);
        }

        private InaSortMember newSortMember(IPolySortingSectionMember sortingSectionMember) {
            return sortingSectionMember != null ? InaSortMember.newInstance(sortingSectionMember) : (InaSortMember) null;
        }

        /// <summary>
        /// Each call returns a fresh one-element copy containing INSTANCE.
        /// </summary>
        public static InaRequestExtendedFactory[] values() {
            InaRequestExtendedFactory[] all = valuesArray;
            return (InaRequestExtendedFactory[]) all.Clone();
        }

        /// <summary>
        /// "INSTANCE" yields the singleton; any other name is rejected by java.lang.Enum.valueOf.
        /// </summary>
        public static InaRequestExtendedFactory valueOf(String str) {
            return (InaRequestExtendedFactory) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaRequestExtendedFactory).TypeHandle), str);
        }

        public static InaRequestExtendedFactory INSTANCE {
            get {
                return instance;
            }
        }

        /// <summary>
        /// instance has to be set before the array is built because the array initializer reads it
        /// through the INSTANCE property; reversing the two steps would store null in values.
        /// </summary>
        static InaRequestExtendedFactory() {
            instance = new InaRequestExtendedFactory("INSTANCE", 0);
            valuesArray = new InaRequestExtendedFactory[1] {
                INSTANCE
            };
        }



    }
}
