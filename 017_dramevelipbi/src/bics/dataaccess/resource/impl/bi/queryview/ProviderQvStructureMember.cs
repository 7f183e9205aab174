/*
 * Finds the query view data cell that belongs to a structure member, so the member can report that
 * cell's selection. It looks the cell up by the member id, then scans all cells of the owning
 * query view. When no cell is found, it falls back to the base class selection. setRfcValues fills
 * one RFC parameter structure from the member. Its flag chooses between sending dynamic key figure
 * fields with a filter row and sending the original element id.
 */
using System.Collections.Generic;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
    public class ProviderQvStructureMember : ProviderStructureMember, IProviderQvStructureMember
    {
        public ProviderQvStructureMember(IRfcStructure metaData, ProviderStructure structure) : base(metaData, structure)
        {
        }

        public override bool hasSelection()
        {
            // The info object must be a ProviderInfoObject whose service base is a
            // ProviderQueryView, or the casts throw InvalidCastException.
            ProviderQueryView providerSQ = (ProviderQueryView) ((ProviderInfoObject) getInfoObject()).getServiceBase();
            ProviderQvDataCell dataCell = providerSQ.getDataCellByKid(getId());
            if (dataCell == null)
            {
                // If the lookup by id finds nothing, every cell is scanned. A cell matches when
                // the member it returns for this structure is this same object, compared by
                // reference.
                java.util.List dataCells = providerSQ.getDataCells();
                int i = 0;
                int size = dataCells.size();
                while (i < size)
                {
                    dataCell = (ProviderQvDataCell)dataCells.get(i);
                    if (dataCell.getStructureMember((IProviderQvStructure) getInfoObject()) == this)
                    {
                        break;
                    }
                    // Clearing before the next pass means that when no cell matches, dataCell is
                    // null after the loop and the base result is used.
                    dataCell = null;
                    i++;
                }
            }
            if (dataCell != null)
            {
                // A matching data cell's selection takes precedence over the member's own.
                return dataCell.hasSelection();
            }
            return base.hasSelection();
        }

        public override IProviderSelection getSelection()
        {
            // Uses the same two-step lookup as hasSelection, so both methods agree on which cell
            // applies; change them together.
            ProviderQueryView providerSQ = (ProviderQueryView) ((ProviderInfoObject) getInfoObject()).getServiceBase();
            ProviderQvDataCell dataCell = providerSQ.getDataCellByKid(getId());
            if (dataCell == null)
            {
                java.util.List dataCells = providerSQ.getDataCells();
                int i = 0;
                int size = dataCells.size();
                while (i < size)
                {
                    dataCell = (ProviderQvDataCell)dataCells.get(i);
                    if (dataCell.getStructureMember((IProviderQvStructure) getInfoObject()) == this)
                    {
                        break;
                    }
                    dataCell = null;
                    i++;
                }
            }
            if (dataCell != null)
            {
                return dataCell.getSelection();
            }
            return base.getSelection();
        }

        /// <summary>
        /// When createEmptySelection is true, the dynamic key figure name and a filter row are
        /// written. When it is false, only I_ORG_ELTUID is set from the name. The ids, text and
        /// handle are written in both cases.
        /// </summary>
        public virtual void setRfcValues(IRfcStructure rfcStructure, bool createEmptySelection, bool skipDynkeyfigure)
        {
            ProviderQvStructureMember providerStructureMember = this;
            bool empty = createEmptySelection;

            rfcStructure.set("I_STRUCTURE_ID", providerStructureMember.structure.getId());
            rfcStructure.set("I_MEMBER_ID", getId());
            rfcStructure.set("I_FORMULA_NAME", getName());

            if (empty)
            {
                // The key figure name sent depends on the subtype. A basis key figure candidate
                // sends getAlternativeName, while a restricted or calculated one sends its ELTUID
                // identifier. For any other member, neither I_DYN_KEYFG_NAME nor I_KYF_NAME is
                // set.
                if (this is ProviderQvStructureMemberCandidateBasisKeyFigure)
                {
                    rfcStructure.set("I_DYN_KEYFG_NAME", getName());
                    rfcStructure.set("I_KYF_NAME", getAlternativeName());
                }
                else if (this is ProviderQvStructureMemberCandidateRestrCalcKeyFigure)
                {
                    rfcStructure.set("I_DYN_KEYFG_NAME", getName());
                    rfcStructure.set("I_KYF_NAME", ((ProviderQvStructureMemberCandidateRestrCalcKeyFigure) this).getIdentifier());
                }
            }
            else
            {
                rfcStructure.set("I_ORG_ELTUID", getName());
            }
            rfcStructure.set("I_TEXT", getText());
            // The handle comes from the service base of the owning structure, which must be a
            // ProviderSelectionObject.
            rfcStructure.set("I_DATA_PROVIDER_HANDLE", ((ProviderSelectionObject) providerStructureMember.structure.getServiceBase()).getHandle());
            if (empty)
            {
                // Adds one row named after the info object to the I_TSX_FILTER table, then writes
                // the table back into the structure.
                IRfcTable table = rfcStructure.getTable("I_TSX_FILTER");
                IRfcStructure structure = table.createNewStructureOfTableRowType();
                structure.set("NAME", getInfoObject().getName());
                table.appendRow(structure);
                rfcStructure.set("I_TSX_FILTER", table);
            }
        }
    }
}
