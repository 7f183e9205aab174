/*
 * Wraps one RFC table row that describes a data cell of a design-time query, and exposes its
 * settings through IProviderDtDataCell getters. The constructor keeps the row and resolves up to
 * two structure members by looking up the row's member ids in the query's first and second
 * structures. setDetails must then be called separately to pick a key figure: it prefers one
 * attached to either member, and otherwise builds one from the key-figure fields of the row it is
 * given. Most getters read a single field of the kept row on each call, and a few map short code
 * strings to enum values, falling back to UNKNOWN or null.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{


using IProviderDtDataCell = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtDataCell;
using DataCell = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell;
using IRfcTableRow = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
using RsbolConverter = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter;

[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtDataCell"})]
[Modifiers(Modifiers.Super)]
internal sealed partial class ProviderDtDataCell : java.lang.Object, IProviderDtDataCell
{
	// Member of the query's structure 0 whose id equals STRUCTURE_MEMBER_ID_1. It stays null when
	// that id is zero or negative, equals 2000009000, or matches no member.
	internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructureMember structureMember1;

	// Member of the query's structure 1 whose id equals STRUCTURE_MEMBER_ID_2, with the same null
	// cases as structureMember1.
	internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructureMember structureMember2;



    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private IRfcTableRow metaData;

    // Null until setDetails assigns it. It stays null if setDetails finds neither a member key
    // figure nor a non-empty KEYFIGURE_NAME.
    private ProviderDtKeyFigure keyFigure;

    [LineNumberTable(new byte[] {
        159, 165, 104, 103, 108, 114, 159, 4, 108, 114,
        191, 4
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ProviderDtDataCell(ProviderDtQuery providerDtQuery, IRfcTableRow rfcTableRow) : base()
    {
        metaData = rfcTableRow;
        // Ids of zero or below and the value 2000009000 skip the lookup entirely. For example, id
        // 5 scans structure 0 for a member whose getId() is 5.
        int memberId = ((IRfcStructure)rfcTableRow).getInt("STRUCTURE_MEMBER_ID_1");
        if (0 < memberId && memberId != 2000009000) {
        structureMember1 = findMember(providerDtQuery.getStructure(0), ((IRfcStructure)metaData).getInt("STRUCTURE_MEMBER_ID_1"));
    }
        // The second id is resolved against structure index 1 under the same rule. The two lookups
        // are independent, so either, both or neither member can end up set.
        memberId = ((IRfcStructure)rfcTableRow).getInt("STRUCTURE_MEMBER_ID_2");
        if (0 < memberId && memberId != 2000009000) {
        structureMember2 = findMember(providerDtQuery.getStructure(1), ((IRfcStructure)metaData).getInt("STRUCTURE_MEMBER_ID_2"));
    }
    }

    [LineNumberTable(new byte[] {
        2, 125, 108, 2, 232, 69
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private ProviderDtStructureMember findMember(ProviderDtStructure providerDtStructure, int num)
    {
        // Linear scan in the structure's member order that returns the first member whose id
        // equals num. A later member with a duplicate id is never reached, and null comes back
        // when nothing matches or the list is empty.
        java.util.Iterator iterator = providerDtStructure.getMembers().iterator();
        while (iterator.hasNext())
        {
             ProviderDtStructureMember providerDtStructureMember = (ProviderDtStructureMember) iterator.next();
             if (providerDtStructureMember.getId() == num)
             {
                 return providerDtStructureMember;
             }
        }
        return null;
    }

    [LineNumberTable(new byte[] {
        160, 77, 107, 112, 113, 161, 107, 112, 113, 161,
        108, 114, 151
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void setDetails(IRfcTableRow rfcTableRow)
    {
        // Priority order is member 1's key figure, then member 2's, then one built from the passed
        // row. The early returns mean a later source never replaces an earlier one. The passed row
        // is read only for the fallback and can be a different row from metaData.
        if (structureMember1 != null && structureMember1.getKeyFigure() != null)
        {
            keyFigure = structureMember1.getKeyFigure();
            return ;
        }
        if (structureMember2 != null && structureMember2.getKeyFigure() != null)
        {
            keyFigure = structureMember2.getKeyFigure();
            return ;
        }
        // A null or empty KEYFIGURE_NAME leaves keyFigure as it was, so calling this again cannot
        // clear a key figure set by an earlier call.
        string @string = ((IRfcStructure)rfcTableRow).getString("KEYFIGURE_NAME");
        if (!object.ReferenceEquals(@string, null) && java.lang.String.instancehelper_length(@string) > 0)
        {
            keyFigure = new ProviderDtKeyFigure(@string, ((IRfcStructure)rfcTableRow).getString("KEYFIGURE_TEXT"));
        }
    }

    [LineNumberTable(new byte[]
{
    12, 107, 113, 135, 107, 113, 199
})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ProviderDtStructureMember getStructureMember(IProviderDtStructure providerDtStructure)
    {
        // Matching compares each member's info object with the given structure by reference
        // identity, not by equals, and member 1 is checked first. If both members match, member 1
        // is returned. Null is returned when neither matches or both members are null.
        if (structureMember1 != null)
        {
            if (structureMember1.getInfoObject() == (object) providerDtStructure)
            {
                 return structureMember1;
            }
        }
        if (structureMember2 != null && structureMember2.getInfoObject() == (object) providerDtStructure)
        {
             return structureMember2;
        }
        return null;
    }

    [LineNumberTable(38)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int getDefaultDecimalPlaces()
    {
        // Returned as stored in DFLT_PREC, with no range check.
        int result = ((IRfcStructure)metaData).getInt("DFLT_PREC");
        return result;
    }

    [LineNumberTable(43)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int getDefaultScalingFactor()
    {
        // Returned as stored in DFLT_SCALE, with no range check.
        int result = ((IRfcStructure)metaData).getInt("DFLT_SCALE");
        return result;
    }

    [LineNumberTable(48)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool hasSignReversal()
    {
        bool result = ((IRfcStructure)metaData).getBoolean("SIGNINV");
        return result;
    }

    [LineNumberTable(new byte[] {
        27, 117, 113, 112, 102, 112, 102, 112, 102, 112,
        166
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DataCell.AggregationMode getAggregationMode()
    {
        // Field presence is checked first, so a row without AGGREGATION yields UNKNOWN instead of
        // being read. The comparisons are exact and case-sensitive, so "sum" or any value other
        // than the four codes also yields UNKNOWN.
        if (metaData.hasField("AGGREGATION"))
        {
            string @string = ((IRfcStructure)metaData).getString("AGGREGATION");
            if (java.lang.String.instancehelper_equals("SUM", @string))
            {
                return DataCell.AggregationMode.SUM;
            }
            if (java.lang.String.instancehelper_equals("MIN", @string))
            {
                return DataCell.AggregationMode.MIN;
            }
            if (java.lang.String.instancehelper_equals("MAX", @string))
            {
                return DataCell.AggregationMode.MAX;
            }
            if (java.lang.String.instancehelper_equals("NOP", @string))
            {
                return DataCell.AggregationMode.NO_AGGREGATION;
            }
        }
        return DataCell.AggregationMode.UNKNOWN;
    }

    [LineNumberTable(94)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool isEmphasized()
    {
        bool result = ((IRfcStructure)metaData).getBoolean("EMPHASIZED");
        return result;
    }

    [LineNumberTable(99)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool isDataEntryEnabled()
    {
        bool result = ((IRfcStructure)metaData).getBoolean("INPUT_ENABLED");
        return result;
    }

    [LineNumberTable(new byte[]
{
    54, 113
})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool isBaseValueCurrencyAware()
    {
        // For MWKZ, "P" and "*" count as both currency- and unit-aware, "W" counts as
        // currency-aware only, and "M" counts as unit-aware only (see isBaseValueUnitAware). Any
        // other code returns false here.
        string @string = ((IRfcStructure)metaData).getString("MWKZ");
        if (java.lang.String.instancehelper_equals(@string, "W") || java.lang.String.instancehelper_equals(@string, "P") || java.lang.String.instancehelper_equals(@string, "*"))
        {
            return true;
        }
        return false;
    }

    [LineNumberTable(new byte[]
{
    60, 113
})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool isBaseValueUnitAware()
    {
        // Counterpart of isBaseValueCurrencyAware: "M", "P" and "*" return true, so "W" is false
        // here but true there.
        string @string = ((IRfcStructure)metaData).getString("MWKZ");
        if (java.lang.String.instancehelper_equals(@string, "M") || java.lang.String.instancehelper_equals(@string, "P") || java.lang.String.instancehelper_equals(@string, "*"))
        {
            return true;
        }
        return false;
    }

    [LineNumberTable(116)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ValueType getBaseValueType()
    {
        // The mapping from the MWKZ code to a ValueType is done entirely by
        // RsbolConverter.mwkzToValueType, not by the string checks used in the two methods above.
        ValueType result = RsbolConverter.mwkzToValueType(((IRfcStructure)metaData).getString("MWKZ"));
        return result;
    }

    [LineNumberTable(new byte[]
{
    71, 113, 112, 102, 112, 102, 112, 102, 112, 102,
    144, 98, 112, 102, 112, 102, 144, 98, 112, 102,
    112, 102, 144, 98, 144, 98, 112, 102, 112, 102,
    112, 102, 112, 102, 112, 102, 112, 102, 144, 98,
    144, 98, 112, 134
})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DataCell.DetailCalculation getDetailCalculation()
    {
        // Exact-match chain over DETAIL_CALCULATION. The empty string gives NONE, which is
        // distinct from null. Codes N, 1, A, B, 8 and 9, and any code not listed, return null, so
        // callers must treat null separately from NONE. For example, "2" gives MAX, "D" gives
        // MAX_ONLY_NORMAL and "0" gives HIDE.
        string @string = ((IRfcStructure)metaData).getString("DETAIL_CALCULATION");
        if (java.lang.String.instancehelper_equals(@string, ""))
        {
            return DataCell.DetailCalculation.NONE;
        }
        if (java.lang.String.instancehelper_equals(@string, "R"))
        {
            return DataCell.DetailCalculation.NORMALIZE_UNRESTRICTED_OVERALL_RESULT;
        }
        if (java.lang.String.instancehelper_equals(@string, "G"))
        {
            return DataCell.DetailCalculation.NORMALIZE_OVERALL_RESULT;
        }
        if (java.lang.String.instancehelper_equals(@string, "C"))
        {
            return DataCell.DetailCalculation.NORMALIZE_GROUP_RESULT;
        }
        if (java.lang.String.instancehelper_equals(@string, "N"))
        {
            return null;
        }
        if (java.lang.String.instancehelper_equals(@string, "S"))
        {
            return DataCell.DetailCalculation.RANK;
        }
        if (java.lang.String.instancehelper_equals(@string, "O"))
        {
            return DataCell.DetailCalculation.RANK_OLYMPIC;
        }
        if (java.lang.String.instancehelper_equals(@string, "1"))
        {
            return null;
        }
        if (java.lang.String.instancehelper_equals(@string, "2"))
        {
            return DataCell.DetailCalculation.MAX;
        }
        if (java.lang.String.instancehelper_equals(@string, "3"))
        {
            return DataCell.DetailCalculation.MIN;
        }
        if (java.lang.String.instancehelper_equals(@string, "A"))
        {
            return null;
        }
        if (java.lang.String.instancehelper_equals(@string, "B"))
        {
            return null;
        }
        if (java.lang.String.instancehelper_equals(@string, "D"))
        {
            return DataCell.DetailCalculation.MAX_ONLY_NORMAL;
        }
        if (java.lang.String.instancehelper_equals(@string, "E"))
        {
            return DataCell.DetailCalculation.MIN_ONLY_NORMAL;
        }
        if (java.lang.String.instancehelper_equals(@string, "4"))
        {
            return DataCell.DetailCalculation.COUNTER;
        }
        if (java.lang.String.instancehelper_equals(@string, "5"))
        {
            return DataCell.DetailCalculation.COUNTER_ONLY_NORMAL;
        }
        if (java.lang.String.instancehelper_equals(@string, "6"))
        {
            return DataCell.DetailCalculation.MOVING_AVERAGE;
        }
        if (java.lang.String.instancehelper_equals(@string, "7"))
        {
            return DataCell.DetailCalculation.MOVING_AVERAGE_ONLY_NORMAL;
        }
        if (java.lang.String.instancehelper_equals(@string, "8"))
        {
            return null;
        }
        if (java.lang.String.instancehelper_equals(@string, "9"))
        {
            return null;
        }
        if (java.lang.String.instancehelper_equals(@string, "0"))
        {
            return DataCell.DetailCalculation.HIDE;
        }
        return null;
    }

    [LineNumberTable(176)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool applyDetailCalculationToResults()
    {
        // Read directly from APPLY_DETAIL_CALC_TO_RESULTS. It is independent of whether
        // getDetailCalculation returns a value or null.
        bool result = ((IRfcStructure)metaData).getBoolean("APPLY_DETAIL_CALC_TO_RESULTS");
        return result;
    }

    [LineNumberTable(181)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool isCumulated()
    {
        bool result = ((IRfcStructure)metaData).getBoolean("CUMULATION");
        // Read directly from the CUMULATION flag of the kept row.
        return result;
    }

    // Returns null if setDetails has not run yet, or if it found no key figure.
    public IProviderDtKeyFigure getKeyFigure()
    {
        return keyFigure;
    }

    // Explicit interface implementation that forwards to the public method. The public method
    // returns the concrete ProviderDtStructureMember type, so callers inside this assembly can use
    // it without a cast.
    IProviderDtStructureMember IProviderDtDataCell.getStructureMember(IProviderDtStructure providerDtStructure)
    {
        return getStructureMember(providerDtStructure);
    }
}
}
