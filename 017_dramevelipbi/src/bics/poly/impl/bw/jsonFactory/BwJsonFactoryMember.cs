/*
 * Builds the JSON request body for a members read, either a value help or a hierarchy, from a poly
 * member request. newJson first asks the shared request factory for a members request and takes
 * its JSON, then builds a separate scaffold under an "Analytics" root. It edits the definition
 * taken from the factory's JSON, setting the type string, an optional row limit and an appended
 * member sort, and moves that definition into the scaffold. Client info is copied over when
 * present. The class is a single-constant enum: INSTANCE is created in the static constructor.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.jsonFactory {

    using dramevel.ip.bi.bics.json.api;
    using dramevel.ip.bi.bics.poly.api.clientinfo;
    using dramevel.ip.bi.bics.poly.api.request.member;
    using dramevel.ip.bi.bics.poly.api.request.resultSet;
    using dramevel.ip.bi.bics.poly.ina.req.api;
    using dramevel.ip.bi.bics.poly.ina.req.api.type;
    using dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting;
    using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
    using dramevel.ip.bi.bics.poly.ina.req.impl.service;
    using dramevel.ip.bi.bics.poly.ina.req.impl.sort;
    using dramevel.ip.bi.bics.poly.ina.req.impl.type;
    using System.Runtime.CompilerServices;
    using java;
    using java.lang;
    using java.util;

    using IKVM.Attributes;

    using ikvm.runtime;

    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/jsonFactory/BwJsonFactoryMember;>;")]
    public sealed class BwJsonFactoryMember : Enum {

        [global::System.Serializable]
        [HideFromJava]
        public enum __Enum {
            INSTANCE
        }

        internal static BwJsonFactoryMember instance;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static BwJsonFactoryMember[] enumValues;

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void clinit() {
        }

        public static BwJsonFactoryMember INSTANCE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get {
                return instance;
            }
        }

        [LineNumberTable(new byte[] { 159, 185, 119, 125, 108, 157, 103, 156, 120, 191, 23, 143, 137, 107, 103, 114, 142, 115, 112, 151 })]
        [Signature("(Lcom/sap/ip/bi/bics/poly/api/request/member/IPolyMemberRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/json/api/IJsonObject;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IJsonObject newJson(IPolyMemberRequest request, Set capabilities, string dimensionName, string type, IInaCapability inaCapability, IPolyClientInfo clientInfo) {
            IInaRequest inaRequest = getFactory().newMembersRequest(Collections.emptySet(), request, inaCapability, false, clientInfo);
            // The scaffold is built from the primary query of the request's composition.
            // dimensionName is null when newValueHelpJson is the caller.
            IJsonObject scaffold = BwJsonFactoryBase.INSTANCE.newScaffold("Analytics", request.getQueryComposition().getPrimaryQuery(), capabilities, dimensionName);
            IJsonObject analytics = scaffold.getJSONObject("Analytics");
            // The scaffold's data source section gets the same type string as the definition, for
            // example "Hierarchy" for newHierarchyJson.
            analytics.getJSONObject(InaConventionsDataSource.getInstance().getJsonName()).put("Type", type);
            // The factory request's JSON is only a source for its definition and client info. The
            // object returned is the scaffold, not this JSON.
            IJsonObject json = inaRequest.newJson();
            IJsonObject definition = json.getJSONObject("Analytics").getJSONObject(InaConventionsDefinition.getInstance().getJsonName());
            // RowTo is written only when a maximum is given and the definition already holds a
            // result-set feature request with a subset description. For example, a maximum of 50
            // writes RowTo 50 into that subset object. Without either condition no row limit is
            // written.
            if (request.getMaxMembers() != null && supportSubSetDescription(definition)) {
                definition.getJSONObject(InaConventionsDefinition.RESULT_SET_FEATURE_REQUEST.getJsonName()).getJSONObject(InaConventionsSubSetDescription.getInstance().getJsonName()).put("RowTo", request.getMaxMembers().intValue());
            }
            definition.put("Type", type);
            updateMemberSortings(request, definition);
            // A value-help variable adds a processing directive that selects the
            // variable-definition step.
            if (request.hasVariableOfValueHelp()) {
                IJsonObject newJsonObject = InaReqJsonServiceFactory.newJsonObject();
                newJsonObject.put("ProcessingStep", "VariableDefinition");
                analytics.put("ProcessingDirectives", newJsonObject);
            }
            // Puts the edited definition under the definition key of the scaffold's Analytics
            // object, so the sort and type set above reach the returned object.
            analytics.put(InaConventionsDefinition.getInstance().getJsonName(), definition);
            // Client info is copied only if the factory put it into its own JSON.
            if (json.has("ClientInfo")) {
                scaffold.put("ClientInfo", json.getJSONObject("ClientInfo"));
            }
            return scaffold;
        }

        [LineNumberTable(new byte[] { 46, 117, 162, 127, 5, 162 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool supportSubSetDescription(IJsonObject inaDefinition) {
            if (inaDefinition.isNull(InaConventionsDefinition.RESULT_SET_FEATURE_REQUEST.getJsonName())) {
                return false;
            }
            if (inaDefinition.getJSONObject(InaConventionsDefinition.RESULT_SET_FEATURE_REQUEST.getJsonName()).isNull(InaConventionsSubSetDescription.getInstance().getJsonName())) {
                return false;
            }
            return true;
        }

        [LineNumberTable(new byte[] { 22, 104, 102, 127, 0, 117, 103, 101, 63, 2, 168, 101, 178 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateMemberSortings(IPolyMemberRequest request, IJsonObject inaDefinition) {
            IInaSortingMember memberSorting = newMemberSortings(request);
            if (memberSorting != null) {
                IJsonArray newJson = BwJsonReqFactoryMemberSort.INSTANCE.newJson(new ArrayList(Arrays.asList(new IInaSortingMember[] { memberSorting })));
                if (inaDefinition.has(InaConventionsDefinition.SORT.getJsonName())) {
                    Iterator it = newJson.iterator();
                    while (it.hasNext()) {
                        // The sort array is looked up again on each pass, and each new entry is
                        // appended to its end.
                        inaDefinition.getJSONArray(InaConventionsDefinition.SORT.getJsonName()).put((IJsonObject) it.next());
                    }
                } else {
                    inaDefinition.put(InaConventionsDefinition.SORT.getJsonName(), newJson);
                }
            }
        }

        [LineNumberTable(new byte[] { 37, 103, 102, 162 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IInaSortingMember newMemberSortings(IPolyMemberRequest request) {
            IPolySortingSectionMember memberSorting = request.getMemberSorting();
            if (memberSorting == null) {
                return null;
            }
            return new InaSortMember((memberSorting.getDirection() != null) ? InaDirection.of(memberSorting.getDirection()) : null, true, memberSorting.getDimension().getId(), memberSorting.getPresentation());
        }

        [LineNumberTable(31)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BwJsonFactoryMember(string name, int ordinal) : base(name, ordinal) {
            global::System.GC.KeepAlive(this);
        }

        [LineNumberTable(new byte[] { 159, 174, 48 })]
        static BwJsonFactoryMember() {
            instance = new BwJsonFactoryMember("INSTANCE", 0);
            enumValues = new BwJsonFactoryMember[] { INSTANCE };
        }

        [LineNumberTable(108)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal IInaRequestFactory getFactory() {
            return InaRequestService.INSTANCE.getFactory();
        }

        [LineNumberTable(39)]
        [Signature("(Lcom/sap/ip/bi/bics/poly/api/request/member/IPolyMemberRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/json/api/IJsonObject;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IJsonObject newValueHelpJson(IPolyMemberRequest request, Set capabilities, IInaCapability inaCapability, IPolyClientInfo clientInfo) {
            return newJson(request, capabilities, null, "Query/ValueHelp", inaCapability, clientInfo);
        }

        [LineNumberTable(35)]
        [Signature("(Lcom/sap/ip/bi/bics/poly/api/request/member/IPolyMemberRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lcom/sap/ip/bi/bics/json/api/IJsonObject;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IJsonObject newHierarchyJson(IPolyMemberRequest request, Set capabilities, string dimensionName, IInaCapability inaCapability, IPolyClientInfo clientInfo) {
            return newJson(request, capabilities, dimensionName, "Hierarchy", inaCapability, clientInfo);
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BwJsonFactoryMember[] values() {
            // Returns a copy, so callers cannot change the shared constant array.
            BwJsonFactoryMember[] copy = new BwJsonFactoryMember[enumValues.Length];
            System2.arraycopy(enumValues, 0, copy, 0, copy.Length);
            return copy;
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BwJsonFactoryMember valueOf(string s) {
            // Looks up a constant by name through the enum lookup. Only "INSTANCE" names a
            // constant.
            return (BwJsonFactoryMember)Enum.valueOf(Util.getClassFromTypeHandle(typeof(BwJsonFactoryMember).TypeHandle), s);
        }
    }
}
