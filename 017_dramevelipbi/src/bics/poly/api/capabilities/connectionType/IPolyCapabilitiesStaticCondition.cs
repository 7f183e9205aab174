using System.Linq;
using dramevel.ip.bi.bics.poly.api.types;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.capabilities.connectionType
{
    public interface IPolyCapabilitiesStaticCondition
    {
        /// <summary>
        /// Whether a condition may refer to more than one context dimension.
        /// </summary>
        bool supportsMultipleContextDimensions();

        bool supportsConditionsOnRuntimeMeasures();

        bool supportsStringPatterns();

        /// <summary>
        /// The set of condition operators this connection type accepts; treat any operator outside
        /// it as unsupported.
        /// </summary>
        Set getSupportedOperators();

        bool supportsHiddenMeasures();

        /// <summary>
        /// Determines if results can be ranked according to at least two measures.
        /// Example is first rank measure 1, according to measure A, 10 entries,
        /// and within these entries to rank measure 2, according to measure B, keep 3 entries.
        /// </summary>
        bool supportsMultipleRanks();

        bool supportsMultipleConditions();
        Set getSupportedContexts();

        /// <summary>
        /// Whether data cell sorting may run in a different direction from an active ranking.
        /// </summary>
        bool supportsConflictingDataCellSortDirectionWhenRankingApplied();

        /// <summary>
        /// When turned ON, conditions can contain measures and dimensions that refer to the same source.
        /// When turned OFF, conditions must contain measures and dimensions that refer to the different sources.
        /// Example:
        /// It is assumed that System A owns sales and cost.
        /// Thereupon conditions on sales can also contain cost, and vice versa.
        /// E.g. sales &lt; cost
        /// This entails that the first check on blending is skipped.
        /// </summary>
        bool canSourceOfDimensionBeDifferentToSourceOfMeasure();

        ///<summary>
        ///An example for this setting is if a condition contains both Measure M from SYSTEM1 and Dimension D from SYSTEM2. With the next data query, the Measure M can be removed. If the setting turned ON (true), M will not be be removed     
        /// from the condition.
        /// If the setting is turned OFF (false), the condition will be cleaned up and consists only of dimension D from SYSTEM2 after the query change.
        ///Another use case for this setting is if a condition contains no dimensions, only measures. For example,
        /// If the setting is turned ON (true), the condition remains valid. If the setting is turned OFF (false), the condition will be cleaned up and not be valid if no dimensions are left.
        ///</summary>         
        bool areBlendedDimensionsValidIrrespectiveOfMeasure();
    }
}
