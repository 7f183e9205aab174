/*
 * Checks whether structure members have distinct texts in three ways: across the whole structure,
 * for one member against the others, and for a list of members against the others. It also tests
 * whether any data cell of a formula uses a detail calculation. Every method returns false on null
 * input. Each method stops at the first match it finds.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.core.models
{
    public static class CrQvStructure
    {
        /// <summary>
        /// Collects each member's text as a dictionary key and returns false as soon as a text was
        /// already seen. An empty structure yields true. For example, texts Revenue, Cost, Revenue
        /// fail at the third member.
        /// </summary>
        public static bool HasUniqueMemberTexts(IQvStructure iStructure)
        {
            if (iStructure == null)
                return false;

            // The hard cast requires the structure to also implement IInfoObjectMemberAccessor;
            // otherwise it throws an InvalidCastException.
            java.util.Iterator iIterQvStructureMembers = ((IInfoObjectMemberAccessor)iStructure).getMembers().iterator();

            Dictionary<String, IQvStructureMember> iMemberNamesDict = new Dictionary<string, IQvStructureMember>();

            while (iIterQvStructureMembers.hasNext())
            {
                IQvStructureMember iQvStructureMember = iIterQvStructureMembers.next() as IQvStructureMember;

                if (iMemberNamesDict.ContainsKey(((IObject)iQvStructureMember).getText()))
                    return false;

                iMemberNamesDict.Add(((IObject)iQvStructureMember).getText(), iQvStructureMember);
            }

            return true;
        }

        /// <summary>
        /// Compares the given member's text with the text of every other structure member, using
        /// case-sensitive string equality. Members that equal iMember by Equals are skipped, so the
        /// given member need not belong to the structure.
        /// </summary>
        public static bool HasUniqueMemberTexts(IQvStructure iStructure, IQvStructureMember iMember)
        {
            if (iStructure == null)
                return false;

            if (iMember == null)
                return false;

            java.util.Iterator iIterQvStructureMembers = ((IInfoObjectMemberAccessor)iStructure).getMembers().iterator();

            while (iIterQvStructureMembers.hasNext())
            {
                IQvStructureMember iQvStructureMember = iIterQvStructureMembers.next() as IQvStructureMember;

                if (iQvStructureMember.Equals(iMember))
                    continue;

                if (((IObject)iQvStructureMember).getText() == ((IObject)iMember).getText())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Checks every structure member against every listed member, so the work grows with both
        /// sizes. An empty list returns true. A pair is skipped only when both sides are the same
        /// member by Equals. So two different listed members with the same text, both in the
        /// structure, are reported as a duplicate.
        /// </summary>
        public static bool HasUniqueMemberTexts(IQvStructure iStructure, List<IQvStructureMember> iMembersToEvaluate)
        {
            if (iStructure == null)
                return false;

            if (iMembersToEvaluate == null)
                return false;

            java.util.Iterator iIterQvStructureMembers = ((IInfoObjectMemberAccessor)iStructure).getMembers().iterator();

            while (iIterQvStructureMembers.hasNext())
            {
                IQvStructureMember iQvStructureMember = iIterQvStructureMembers.next() as IQvStructureMember;

                foreach (IQvStructureMember eval in iMembersToEvaluate)
                {
                    if (iQvStructureMember.Equals(eval))
                        continue;

                    if (((IObject)iQvStructureMember).getText() == ((IObject)eval).getText())
                        return false;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Holds checks on query-view formulas that work through CrQueryView.GetDataCells and each
    /// cell's detail calculation setting.
    /// </summary>
    public static class CrQvFormula
    {
        /// <summary>
        /// Method checks if the given IQvFormula is based on a
        /// list calculation.
        /// </summary>
        /// <param name="iQueryView">
        /// Query view which contains the given <paramref name="iFormula"/>.
        /// </param>
        /// <param name="iFormula">
        /// Formula that is checked if it is a list calculation.
        /// </param>
        public static bool HasListCalculation(CrQueryView iQueryView, IQvFormula iFormula)
        {
            if (iQueryView == null)
                return false;

            if (iFormula == null)
                return false;

            // Only formulas that are also structure members can be resolved to data cells. Any
            // other formula counts as having no list calculation.
            IQvStructureMember iFormulaMember = iFormula as IQvStructureMember;

            if (iFormulaMember == null)
                return false;

            List<IQvDataCell> iDataCellsForFormula = CrQueryView.GetDataCells(iFormulaMember, iQueryView.QueryView);

            if (iDataCellsForFormula == null)
                return false;

            // With no cells, nothing can carry a detail calculation, so the result is false.
            if(iDataCellsForFormula.Count == 0)
                return false;

            foreach(IQvDataCell iQvDataCell in iDataCellsForFormula)
            {
                // A single cell whose detail calculation differs from NONE is enough to return
                // true.
                if (!DataCell.DetailCalculation.NONE.Equals(iQvDataCell.getDetailCalculation()))
                    return true;
            }

            return false;
        }
    }
}
