/*
 * A header cell for one element of a result-set axis tuple. It holds the characteristic member in
 * two forms, the tuple element and its index, alert thresholds, and hierarchy data such as level,
 * alignment, hierarchy type and drill state.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    public interface ICrTupleElementCell
        : ICrHeaderCell,
          ICrCharacteristicCell,
          ICrAlertCell
    {
        IQvCharacteristicMember CharacteristicMember
        { get; set; }

        CrQvCharacteristicMember CrQvCharacteristicMember
        { get; set; }

        //-- drill part ---------------
        bool IsHierarchyCell
        { get; set; }


        /// <summary>
        /// IsTotal has only a getter, unlike the other members here, so callers cannot mark a cell
        /// as total through this interface.
        /// </summary>
        bool IsTotal
        { get; }

        int HierarchyLevel
        { get; set; }

        Alignment HierarchyAlignment
        { get; set; }

        /// <summary>
        /// The drill state is held twice, as the bics Hierarchy.DrillState and as
        /// CrGenericDrillState. Each has its own setter, so setting one does not change the other
        /// through this interface.
        /// </summary>
        Hierarchy.DrillState BicsDrillState
        { get; set; }

        CrGenericDrillState DrillState
        { get; set; }

        IRsAxisTupleElement TupleElement
        { get; set; }

        int TupleElementIndex
        { get; set; }

        //-- drill overloaded ---------------

        CrGenericHierarchyType HierarchyType
        { get; set; }


    }
}
