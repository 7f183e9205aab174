using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object;
using dramevel.ip.bi.bics.poly.api.request.@base;

namespace dramevel.ip.bi.bics.poly.api.capabilities.connectionType
{
    /// <summary>
    /// Entry point to the static capabilities of the connection type.
    /// <note> Static means here that the capabilities are predefined at
    /// design time and exemplary for all connections to this type of system.
    /// </note>
    /// </summary>
    public interface IPolyCapabilitiesStatic
    {
        /// <summary>
        /// Tells whether result alignment can be set for this connection type.
        /// </summary>
        bool supportsResultAlignment();

        IPolyCapabilitiesStaticSelection getSelectionCapabilities();

        IPolyCapabilitiesStaticCondition getConditionCapabilities();

        IPolyCapabilitiesStaticMemberSorting getMemberSortingCapabilities();

        IPolyCapabilitiesStaticFormula getFormulaCapabilities();

        IPolyCapabilitiesStaticReadMode getReadModeCapabilities();

        IPolyCapabilitiesStaticDataCellSorting getDataCellSortingCapabilities();

        IPolyCapabilitiesStaticExceptionAggregation getExceptionAggregationCapabilities();

        IPolyCapabilitiesStaticVariable getVariableCapabilities();

        /// <summary>
        /// Request objects used to ask for hierarchy levels.
        /// </summary>
        IPolyCapabilitiesStaticRequestObjectLevels getHierarchyLevelRequestCapabilites();

        IPolyCapabilitiesStaticRequestObjectHierarchy getHierarchyMemberRequestCapabilites();
        
        /// <summary>
        /// Creation of node IDs, and whether IDs can be derived without asking the server.
        /// </summary>
        IPolyCapabilitiesStaticNodeId getNodeIdCapabilites();

        bool supportsSelectionSorting();

        /// <summary>
        ///  Tells us if the underlying Application Server has options to retrieve hierarchy nodes in an eager or lazy fashion.
        /// </summary>
        bool supportsLazyHierarchyRetrieval();

        /// <summary>
        ///  Tells us if the underlying Application Server has options to retrieve hierarchy level in an eager or lazy fashion.
        /// </summary>
        bool supportsLazyLevelRetrieval();

        bool supportsDefaultDecimalPlaces();

        bool supportsMemberSizeLimit();

        /**
         * This method tells if locally created restrictions are suported.
         * Locally created restrictions are restrictions that are defined
         * on top of existing restrictions or master/local attributes.
         * 
         */
        bool supportsRestrictions();

        /**
         * This methods returns the capability, if the measures are natively defined with
         * extended result aggregation.         
         * @return Native extended result aggregation capability support         
         */
        bool supportsNativeExtendedResultAggregations();

        /// <summary>
        /// When true, the system supplies its own display key, so none is built on the client.
        /// </summary>
        bool providesOwnDisplayKey();
    }
}
