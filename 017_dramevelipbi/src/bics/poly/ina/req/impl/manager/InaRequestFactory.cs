/*
 * Builds INA request objects. Most methods pass their arguments to
 * InaRequestExtendedFactory.INSTANCE, and several of them first fix a request type such as close,
 * query setup, measure properties or formula functions. The class is a single-constant enum built
 * on java.lang.Enum, and its only constant is created in the static constructor. The explicit
 * interface methods forward to the public methods of the same name, which return the wider
 * IInaRequestExtended type. Batch requests are the only ones assembled here: each contained
 * request is turned into JSON, and their purpose texts are joined into one label.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.manager {
    using dramevel.ip.bi.bics.poly.ina.req.api;
    using dramevel.ip.bi.bics.poly.api.request.resultSet;
    using dramevel.ip.bi.bics.poly.api.request.member;
    using dramevel.ip.bi.bics.poly.api.query;
    using dramevel.ip.bi.bics.poly.api.clientinfo;
    using dramevel.ip.bi.bics.poly.ina.req.impl.api;
    using dramevel.ip.bi.bics.poly.ina.req.impl.type;
    using dramevel.ip.bi.bics.poly.ina.req.impl.@object;

    public sealed class InaRequestFactory : java.lang.Enum, IInaRequestFactory {

        /// <summary>
        /// The only constant of the enum, exposed through INSTANCE and stored in enumValues at
        /// ordinal 0.
        /// </summary>
        internal static InaRequestFactory instance;

        private static InaRequestFactory[] enumValues;

        /// <summary>
        /// The instance must be created before enumValues is filled, because the array stores the
        /// reference; reversing the two lines would put null into the array.
        /// </summary>
        static InaRequestFactory() {
            instance = new InaRequestFactory("INSTANCE", 0);
            enumValues = new InaRequestFactory[] { instance };
        }

        /// <summary>
        /// Returns a fresh copy so callers cannot overwrite entries of the shared enumValues array;
        /// with one constant the result always has length 1.
        /// </summary>
        public static InaRequestFactory[] values() {
            int length = enumValues.Length;
            InaRequestFactory[] copy = new InaRequestFactory[length];
            System.Array.Copy(enumValues, 0, copy, 0, length);
            return copy;
        }

        /// <summary>
        /// Resolves a constant by name through java.lang.Enum.valueOf, so only the string INSTANCE
        /// matches, and any other name makes that call throw.
        /// </summary>
        public static InaRequestFactory valueOf(string s) {
            return (InaRequestFactory)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaRequestFactory).TypeHandle), s);
        }

        /// <summary>
        /// Each explicit interface method calls the public method with the same arguments; the
        /// IInaRequestExtended result is returned as the narrower IInaRequest.
        /// </summary>
        IInaRequest IInaRequestFactory.newResultSetRequest(java.util.Set capabilities, IPolyResultSetRequest polyRequest, IInaCapability inaCapability, IPolyClientInfo clientInfo) {
            return this.newResultSetRequest(capabilities, polyRequest, inaCapability, clientInfo);
        }

        IInaRequest IInaRequestFactory.newCloseRequest(java.util.Set capabilities, IPolyQueryId queryId, IPolyClientInfo clientInfo) {
            return this.newCloseRequest(capabilities, queryId, clientInfo);
        }

        IInaRequest IInaRequestFactory.newQuerySetupRequest(java.util.Set capabilities, string queryName, string schemaName, IPolyClientInfo clientInfo) {
            return this.newQuerySetupRequest(capabilities, queryName, schemaName, clientInfo);
        }

        IInaRequest IInaRequestFactory.newMembersRequest(java.util.Set capabilities, IPolyMemberRequest polyRequest, IInaCapability inaCapability, bool includeAttributeNames, IPolyClientInfo clientInfo) {
            return this.newMembersRequest(capabilities, polyRequest, inaCapability, includeAttributeNames, clientInfo);
        }

        IInaRequest IInaRequestFactory.newMeasureMemberRequest(java.util.Set capabilities, IPolyQueryId queryId, string measureStructureName, string measureStructureHierarchy, IInaCapability inaCapability, java.util.List presentations, IPolyClientInfo clientInfo) {
            return this.newMeasureMemberRequest(capabilities, queryId, measureStructureName, measureStructureHierarchy, inaCapability, presentations, clientInfo);
        }

        IInaRequest IInaRequestFactory.newMeasureMemberPropertiesRequest(java.util.Set capabilities, IPolyQueryId queryId, IPolyClientInfo clientInfo) {
            return this.newMeasureMemberPropertiesRequest(capabilities, queryId, clientInfo);
        }

        IInaRequest IInaRequestFactory.newFormulaFunctionsRequest(java.util.Set capabilities, IPolyClientInfo clientInfo) {
            return this.newFormulaFunctionsRequest(capabilities, clientInfo);
        }

        public static InaRequestFactory INSTANCE {
            get {
                return instance;
            }
        }

        /// <summary>
        /// Passes the name and ordinal to java.lang.Enum; being private keeps the static
        /// constructor the only place that creates instances.
        /// </summary>
        private InaRequestFactory(string name, int ordinal) : base(name, ordinal) {
        }

        public IInaRequestExtended newResultSetRequest(java.util.Set capabilities, IPolyResultSetRequest polyRequest, IInaCapability inaCapability, IPolyClientInfo clientInfo) {
            return InaRequestExtendedFactory.INSTANCE.newResultSetRequest(capabilities, polyRequest, inaCapability, clientInfo);
        }

        public IInaRequestExtended newCloseRequest(java.util.Set capabilities, IPolyQueryId queryId, IPolyClientInfo clientInfo) {
            // A close request uses the generic path, identified only by the query id and the CLOSE
            // type.
            return InaRequestExtendedFactory.INSTANCE.newGenericRequest(capabilities, queryId, InaJsRequestType.CLOSE, clientInfo);
        }

        public IInaRequestExtended newQuerySetupRequest(java.util.Set capabilities, string queryName, string schemaName, IPolyClientInfo clientInfo) {
            // Query setup has no IPolyQueryId yet, so the query and schema names are wrapped in a
            // QuerySetupQueryId that takes its place.
            QuerySetupQueryId querySetup = new QuerySetupQueryId(this, queryName, schemaName);
            return InaRequestExtendedFactory.INSTANCE.newGenericRequest(capabilities, querySetup, InaJsRequestType.QUERY_SETUP, clientInfo);
        }

        public IInaRequestExtended newMembersRequest(java.util.Set capabilities, IPolyMemberRequest polyRequest, IInaCapability inaCapability, bool includeAttributeNames, IPolyClientInfo clientInfo) {
            return InaRequestExtendedFactory.INSTANCE.newMemberRequest(capabilities, polyRequest, inaCapability, includeAttributeNames, clientInfo);
        }

        public IInaRequestExtended newMeasureMemberRequest(java.util.Set capabilities, IPolyQueryId queryId, string measureStructureName, string measureStructureHierarchy, IInaCapability inaCapability, java.util.List presentations, IPolyClientInfo clientInfo) {
            return InaRequestExtendedFactory.INSTANCE.newMeasureMemberRequest(capabilities, queryId, measureStructureName, measureStructureHierarchy, inaCapability, presentations, clientInfo);
        }

        public IInaRequestExtended newMeasureMemberPropertiesRequest(java.util.Set capabilities, IPolyQueryId queryId, IPolyClientInfo clientInfo) {
            return InaRequestExtendedFactory.INSTANCE.newGenericRequest(capabilities, queryId, InaJsRequestType.MEASURE_PROPERTIES, clientInfo);
        }

        public IInaRequestExtended newFormulaFunctionsRequest(java.util.Set capabilities, IPolyClientInfo clientInfo) {
            // Formula functions are requested without a query, so null is passed where the other
            // generic requests pass a query id.
            return InaRequestExtendedFactory.INSTANCE.newGenericRequest(capabilities, null, InaJsRequestType.FORMULA_FUNCTIONS, clientInfo);
        }

        /// <summary>
        /// Takes requests in list order, so the JSON list and the purpose label follow the same
        /// order. For example, purposes A and B give the label "BATCH: A + B". An empty list gives
        /// an empty JSON list and the label "BATCH: ".
        /// </summary>
        public IInaRequest newBatchRequest(java.util.List requestList) {
            // Sized to the input count, since each request adds exactly one JSON entry.
            java.util.ArrayList list = new java.util.ArrayList(requestList.size());
            java.lang.StringBuilder purposeBuilder = new java.lang.StringBuilder();
            purposeBuilder.append("BATCH: ");
            bool firstRequest = true;
            java.util.Iterator iterator = requestList.iterator();
            while (iterator.hasNext()) {
                IInaRequest request = (IInaRequest)iterator.next();
                // The flag puts the separator only between entries, never before the first one.
                if (!firstRequest) {
                    purposeBuilder.append(" + ");
                }
                purposeBuilder.append(request.getPurpose());
                // Each request's newJson result is collected here; the batch keeps these JSON
                // values rather than the request objects.
                firstRequest = false;
                ((java.util.List)list).add((object)request.newJson());
            }
            // The StringBuilder itself is handed over, not a string made from it.
            return new BatchRequest(this, list, purposeBuilder);
        }

        /// <summary>
        /// Levels requests go straight to the extended factory, with both the level request and the
        /// query id it belongs to.
        /// </summary>
        public IInaRequest newLevelsRequest(java.util.Set capabilities, IPolyLevelRequest polyRequest, IPolyQueryId queryId, IPolyClientInfo clientInfo) {
            return InaRequestExtendedFactory.INSTANCE.newLevelsRequest(capabilities, polyRequest, queryId, clientInfo);
        }
    }
}
