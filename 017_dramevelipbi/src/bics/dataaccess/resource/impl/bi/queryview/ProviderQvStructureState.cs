/*
 * Resolves a query view member to a numeric id by scanning metadata rows held in a cursor table.
 * isKnowntoMetaDataCells rewinds the table and compares the member's name against the two
 * structure member name columns of each row. On the first match it writes the matching id into the
 * member. A structure member candidate that matches no name gets a second comparison by
 * identifier, which takes its value from the ID column. Each call moves the table's cursor.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.restriction;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using IProviderMember = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
    public class ProviderQvStructureState : java.lang.Object
    {
        /// <summary>
        /// Each lookup repositions this table's cursor.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IRfcTable metaDataCells;

        [LineNumberTable(new byte[] { 159, 169, 104, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderQvStructureState(IRfcTable metaDataCells)
        {
            this.metaDataCells = metaDataCells;
        }

        [LineNumberTable(new byte[]
        {
            159, 179, 107, 139, 127, 75, 127, 1, 107, 123, 112, 155, 101, 107, 123, 112, 187, 130, 107, 103, 113, 102, 145, 113, 118, 162, 112
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isKnowntoMetaDataCells(IProviderMember providerMember)
        {
            // Rewinds so every call scans from the first row, wherever an earlier call left the
            // cursor.
            metaDataCells.beforeFirstRow();
            metaDataCells.firstRow();
            IProviderMember member = providerMember;

            do
            {
                // A name match is case-insensitive against either column; for example, a row with
                // STRUCTURE_MEMBER_NAME_1 "Sales" and STRUCTURE_MEMBER_ID_1 7 matches a member
                // named "SALES" and gives it 7.
                if ((metaDataCells.getString("STRUCTURE_MEMBER_NAME_1") != null &&
                     java.lang.String.instancehelper_equalsIgnoreCase(metaDataCells.getString("STRUCTURE_MEMBER_NAME_1"),
                         member.getName())) || (metaDataCells.getString("STRUCTURE_MEMBER_NAME_2") != null &&
                                                java.lang.String.instancehelper_equalsIgnoreCase(
                                                    metaDataCells.getString("STRUCTURE_MEMBER_NAME_2"), member.getName())))
                {
                    // When both columns match, column 1 and its STRUCTURE_MEMBER_ID_1 win.
                    if (java.lang.String.instancehelper_equalsIgnoreCase(metaDataCells.getString("STRUCTURE_MEMBER_NAME_1"),
                        member.getName()))
                    {
                        // Restrictions receive the value through setId and candidates through
                        // setSid; a member of neither kind still counts as found, with nothing
                        // set.
                        if (member is IProviderQvRestriction)
                        {
                            ((ProviderQvRestriction) member).setId(metaDataCells.getInt("STRUCTURE_MEMBER_ID_1"));
                        }
                        else if (member is IProviderQvStructureMemberCandidate)
                        {
                            ((ProviderStructureMember) member).setSid(metaDataCells.getInt("STRUCTURE_MEMBER_ID_1"));
                        }
                    }
                    else if (member is IProviderQvRestriction)
                    {
                        ((ProviderQvRestriction) member).setId(metaDataCells.getInt("STRUCTURE_MEMBER_ID_2"));
                    }
                    else if (member is IProviderQvStructureMemberCandidate)
                    {
                        ((ProviderStructureMember) member).setSid(metaDataCells.getInt("STRUCTURE_MEMBER_ID_2"));
                    }
                    return true;
                }
                // Only a candidate falls back to comparing its identifier, using column 2 when
                // column 1 is null and taking the sid from the ID column instead.
                if (member is ProviderQvStructureMemberCandidate)
                {
                    ProviderQvStructureMemberCandidate candidate = (ProviderQvStructureMemberCandidate) member;
                    string identifier = metaDataCells.getString("STRUCTURE_MEMBER_NAME_1");
                    if (identifier == null)
                    {
                        identifier = metaDataCells.getString("STRUCTURE_MEMBER_NAME_2");
                    }
                    if (java.lang.String.instancehelper_equalsIgnoreCase(candidate.getIdentifier(),
                        identifier))
                    {
                        candidate.setSid(metaDataCells.getInt("ID"));
                        return true;
                    }
                }
            } while (metaDataCells.nextRow());
            return false;
        }

        /// <summary>
        /// Returns false for any member.
        /// </summary>
        public virtual bool hasIdentifier(IProviderMember providerMember)
        {
            return false;
        }
    }
}
