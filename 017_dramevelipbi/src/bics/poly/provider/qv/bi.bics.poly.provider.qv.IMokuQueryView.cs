/*
 * Ties the measure structure, dimensions, axes, selection, variables, conditions, sortings and
 * result sets into one provider query view. Through it callers reach the session, application,
 * connection and properties. Result sets are requested either directly or from a request object.
 * It also holds data-entry switches, a result-set size limit, and calls for variable submission
 * and destruction.
 */
namespace dramevel.ip.bi.bics.poly.provider.qv
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.base.IProviderCapability", "dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupportWithChecking", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDrillPathSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConsumerCapabilityExclusion" })]
    public interface IMokuQueryView : dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupportWithChecking, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDrillPathSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConsumerCapabilityExclusion
    {
        dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructure getMeasureStructure();

        dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStatic getStaticCapabilities();

        metaObject.MokuMetaObject getInfoProvider();

        dramevel.ip.bi.@base.application.IApplication getApplication();

        dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor();

        void logMessage(dramevel.ip.bi.@base.service.logging.Severity s1, string s2);

        dramevel.ip.bi.bics.poly.api.connection.resource.IPolyPropertiesFile getProperties();

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyMeasureFilter;>;")]
        java.util.List getRelevantPolyConditions();

        axis.IMokuAxis getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);

        bool isApplicable();

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/feat/drillPath/MokuDrillPath;>;")]
        java.util.List getDrillPaths();

        // Three methods return MokuSelection: this one, createSelection and getSelectionSpace. The
        // contract alone does not say whether they share one instance.
        feat.selection.MokuSelection getSelectionState();

        feat.selection.MokuSelection createSelection();

        // Overloaded with a form that takes an AbstractMokuResultSetRequest. Both forms, like
        // getLastResultSet, return IMokuResultSet.
        rs.IMokuResultSet getResultSet();

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/qvDataCell/IMokuDataCell;>;")]
        java.util.List getDataCells();

        // A java.util.Date, not a .NET DateTime.
        java.util.Date getDueDate();

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/drillable/IMokuDrillable;>;")]
        java.util.List getInfoObjectsForDrillDown();

        // The limit is a plain int with its own setter. getResultSetSize measures a given
        // IProviderResultSet, so callers can compare a result set's size with the current limit.
        int getResultSetSizeLimit();

        void setResultSetSizeLimit(int i);

        int getResultSetSize(dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet iprs);

        dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCapabilities getCapabilities();

        bool isDataEntryEnabled();

        bool supportsPlanning();

        // Data entry can be switched here, but supportsPlanning has no setter in this contract.
        void setDataEntryEnabled(bool b);

        // Nothing returned reports whether destroy ran, so callers that need that must track it
        // themselves.
        void destroy();

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;>;")]
        java.util.List getDimensions();

        void raiseComponentValidationMessage();

        // The result is a raw IPolyConnection. Its signature attribute records seven type
        // arguments, tying it to this provider's measures, dimensions, drillable members,
        // attributes, attribute members, axis tuples and data cells.
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnection<+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/MokuAttribute;Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;Lcom/sap/ip/bi/bics/poly/provider/rs/MokuRsAxisTuple;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/IMokuRsDataCell;>;")]
        dramevel.ip.bi.bics.poly.api.connection.IPolyConnection getConnection();

        dramevel.ip.bi.bics.poly.api.query.IPolyQueryComposite getQueryComposition();

        bool isDebugMode();

        // This method, newMemberSortings and newExceptionAggregations each return a raw list.
        // Their signatures give the element types IPolySortingSectionDataCell,
        // IPolySortingSectionMember, and IPolyExceptionAggregation or a subtype.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolySortingSectionDataCell;>;")]
        java.util.List newDataCellSortings();

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolySortingSectionMember;>;")]
        java.util.List newMemberSortings();

        variables.IMokuVariableManager getVariableManager();

        bool showMultipleMatchingMembers();

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyExceptionAggregation;>;")]
        java.util.List newExceptionAggregations();

        rs.IMokuResultSet getResultSet(conn.request.AbstractMokuResultSetRequest amrsr);

        // The return type allows either this view or another instance, so callers should keep the
        // returned reference rather than assume it is the same object.
        IMokuQueryView submitVariables();

        feat.selection.MokuSelection getSelectionSpace();

        rs.IMokuResultSet getLastResultSet();

        // The lookup takes a dimension, an attribute, a string and a Presentation. The result is
        // the base IMokuMember, so a caller that needs a narrower view must test the type and
        // cast.
        dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember findCachedMember(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension imd, dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute ima, string s, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);

        dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberCollection getMemberCollection(dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuMemberRequest mmr);

        // The contract fixes no meaning for the flag argument or for the result. The matching
        // cancelVariables returns nothing.
        bool setVariables(bool b);

        void cancelVariables();

        // Looks a dimension up by string; getDimensions returns the list form.
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getDimension(string s);

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/operator/PolyFormulaOperatorType;>;")]
        java.util.List getSupportedFormulaOperators();
    }
}
