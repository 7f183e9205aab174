/*
 * Builds drillable hierarchy members for a result-set dimension, reading each member's
 * presentation values from the value factory and its place in the tree from nodeProperties, both
 * keyed by member id. The two-argument newMember is the entry point. It returns a result member
 * for totals; otherwise it gathers key, texts and internal id and passes them to one of four
 * overloads. The two overloads with a body check the baked list and the lookahead map, resolve the
 * parent through getParent, build a node with memberFactory and store it in lookahead. Because
 * getParent calls back into the two-argument newMember, building one member can build its
 * ancestors first.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet {

[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>Lcom/sap/ip/bi/bics/poly/ina/res/impl/resultSet/AbstractInaRsMemberFactoryForDimensions<TT;>;")]
public class InaRsMemberFactoryForDimensionHierarchies : global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.AbstractInaRsMemberFactoryForDimensions
{
    /// <summary>
    /// Holds members built by this factory, keyed by boxed member id. getMemberFromCache reads it
    /// only for ids at or above the baked list's size, but updateCache writes every newly built
    /// node here whatever its id.
    /// </summary>
    [Signature("Ljava/util/Map<Ljava/lang/Integer;TT;>;")]
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private global::java.util.Map lookahead;
    /// <summary>
    /// Supplies per-id tree data: member index, parent index, drill state, level and display level.
    /// </summary>
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.InaRsNodeProperties nodeProperties;

    /// <summary>
    /// Returns the cached member for memberId if there is one; otherwise builds a node with
    /// separate short, medium and long texts and non-compound keys, then caches it. On a cache hit
    /// all value arguments are ignored.
    /// </summary>
    [LineNumberTable(new byte[] { 41, 106, 102, 130, 109, 109, 120, 127, 29, 104 })]
    [Signature("(ILjava/lang/String;Ljava/lang/String;Ljava/util/List<TT;>;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)TT;")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(int memberId, string key, string displayKey, global::java.util.List baked, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound, string internalId)
    {
        InaRsMemberFactoryForDimensionHierarchies _this = this;
        global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember member = getMemberFromCache(memberId, baked);
        // A non-null hit from baked or lookahead is returned as is, so a member is not built again
        // while an entry is present.
        if ((object)member != null)
        {
            return member;
        }
        int memberIndex = nodeProperties.getMemberIndex(memberId);
        int parentIndex = nodeProperties.getParentIndex(memberId);
        // A parent index equal to the member's own index means no parent. Otherwise getParent may
        // build the parent recursively, which can climb several levels before this node is
        // created.
        global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember parent = ((parentIndex == memberIndex) ? null : getParent(memberId, parentIndex, baked));
        member = _this.memberFactory.newNode(key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound, internalId, _this.attributeMemberFactory.newAttributeMemberList(memberIndex), parent, isLeaf(memberId), getLevel(memberId), getDisplayLevel(memberId));
        // Caching only after newNode means an ancestor built during the recursion above is already
        // in lookahead. A sibling whose id is at or above baked.size() then finds that parent
        // instead of building a second one.
        updateCache(memberId, member);
        return member;
    }

    /// <summary>
    /// Same as the ten-argument form, with a null internalId.
    /// </summary>
    [LineNumberTable(72)]
    [Signature("(ILjava/lang/String;Ljava/lang/String;Ljava/util/List<TT;>;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)TT;")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(int n, string s, string s2, global::java.util.List list, string s3, string s4, string s5, string s6, string s7) 
        => newMember(n, s, s2, list, s3, s4, s5, s6, s7, null);

    /// <summary>
    /// Single-text variant of the ten-argument form. It follows the same steps: cache check, parent
    /// lookup, newNode, then cache store.
    /// </summary>
    [LineNumberTable(new byte[] { 27, 106, 102, 130, 109, 109, 120, 127, 21, 104 })]
    [Signature("(ILjava/lang/String;Ljava/lang/String;Ljava/util/List<TT;>;Ljava/lang/String;Ljava/lang/String;)TT;")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(int memberId, string key, string displayKey, global::java.util.List baked, string text, string internalId)
    {
        InaRsMemberFactoryForDimensionHierarchies _this = this;
        global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember member = getMemberFromCache(memberId, baked);
        if ((object)member != null)
        {
            return member;
        }
        int memberIndex = nodeProperties.getMemberIndex(memberId);
        int parentIndex = nodeProperties.getParentIndex(memberId);
        global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember parent = ((parentIndex == memberIndex) ? null : getParent(memberId, parentIndex, baked));
        member = _this.memberFactory.newNode(key, displayKey, text, internalId, _this.attributeMemberFactory.newAttributeMemberList(memberIndex), parent, isLeaf(memberId), getLevel(memberId), getDisplayLevel(memberId));
        updateCache(memberId, member);
        return member;
    }

    /// <summary>
    /// Same as the six-argument form, with a null internalId.
    /// </summary>
    [LineNumberTable(67)]
    [Signature("(ILjava/lang/String;Ljava/lang/String;Ljava/util/List<TT;>;Ljava/lang/String;)TT;")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(int n, string s, string s2, global::java.util.List list, string s3) 
        => newMember(n, s, s2, list, s3, null);

    /// <summary>
    /// Ids below baked.size() are read only from baked, and a null entry there leads the caller to
    /// build the member. Other ids are read only from lookahead. For example, with 10 baked
    /// members, id 12 is looked up as lookahead key 12.
    /// </summary>
    [LineNumberTable(new byte[] { 77, 108, 141 })]
    [Signature("(ILjava/util/List<TT;>;)TT;")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember getMemberFromCache(int i, global::java.util.List baked) => 
        (i < baked.size()) ? ((global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember)baked.get(i)) : ((global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember)lookahead.get(global::java.lang.Integer.valueOf(i)));
    
    /// <summary>
    /// Returns null when the parent index is -1 or when getMemberIndexofParent gives a negative
    /// value. Otherwise the value returned by getMemberIndexofParent is passed to newMember as the
    /// parent's member id.
    /// </summary>
    [LineNumberTable(new byte[] { 54, 103, 130, 109, 103, 130 })]
    [Signature("(IILjava/util/List<TT;>;)TT;")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember getParent(int i, int n, global::java.util.List list)
    {
        int parentMemberIndex;
        return (n != -1 && ((parentMemberIndex = nodeProperties.getMemberIndexofParent(n)) >= 0)) ? newMember(parentMemberIndex, list) : null;
    }
    
    /// <summary>
    /// True only for the LEAF drill state; any other state yields a non-leaf node.
    /// </summary>
    [LineNumberTable(115)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool isLeaf(int memberId) 
        => nodeProperties.getDrillState(memberId) == global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaDrillState.LEAF;

    [LineNumberTable(119)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private int getLevel(int memberId) 
        => nodeProperties.getLevel(memberId);

    [LineNumberTable(123)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private int getDisplayLevel(int memberId) 
        => nodeProperties.getDisplayLevel(memberId);
    
    /// <summary>
    /// put replaces any earlier entry for the same id, so the last member built for an id is the
    /// one returned later.
    /// </summary>
    [LineNumberTable(new byte[] { 84, 115 })]
    [Signature("(ITT;)V")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void updateCache(int n, global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember member) 
        => lookahead.put(global::java.lang.Integer.valueOf(n), member);

    /// <summary>
    /// Totals are checked first and return a new result member with DEFAULT_AGGREGATION on each
    /// call. They bypass both caches and never get a parent.
    /// </summary>
    [LineNumberTable(new byte[] { 159, 171, 109, 113, 147, 98, 114, 118, 114, 108, 162, 114, 115, 115, 115, 115, 115, 147, 113, 163, 127, 3, 103, 152, 150, 103, 145 })]
    [Signature("(ILjava/util/List<TT;>;)TT;")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(int memberId, global::java.util.List baked)
    {
        InaRsMemberFactoryForDimensionHierarchies thiz = this;
        int memberIndex;
        // The member index, not the member id, is what the value factory is queried with from here
        // on.
        if (thiz.memberValueFactory.isTotal(memberIndex = nodeProperties.getMemberIndex(memberId)))
        {
            return thiz.memberFactory.newResultMember(global::dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType.DEFAULT_AGGREGATION);
        }
        
        // key stays null when the KEY value is flagged as null.
        string key = null;
        string displayKey = thiz.memberValueFactory.getValue(global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.DISPLAY_KEY, memberIndex);
        if (!thiz.memberValueFactory.isNullValue(global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.KEY, memberIndex))
        {
            key = thiz.memberValueFactory.getValue(global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.KEY, memberIndex);
            // If KEY is not flagged null but its value comes back null, the display key stands in.
            // For example, a null key with display key "A" gives key "A".
            if (key == null && displayKey != null)
            {
                key = displayKey;
            }
        }
        
        string shortText = thiz.memberValueFactory.getValue(global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.SHORT_TEXT, memberIndex);
        string mediumText = thiz.memberValueFactory.getValue(global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.MEDIUM_TEXT, memberIndex);
        string longText = thiz.memberValueFactory.getValue(global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.LONG_TEXT, memberIndex);
        string keyNotCompound = thiz.memberValueFactory.getValue(global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.KEY_NOT_COMPOUND, memberIndex);
        string displayKeyNotCompound = thiz.memberValueFactory.getValue(global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.DISPLAY_KEY_NOT_COMPOUND, memberIndex);
        string memberText = thiz.memberValueFactory.getValue(global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.TEXT, memberIndex);
        string internalId = thiz.memberValueFactory.getValue(global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.INTERNAL_ID, memberIndex);
        // Only TEXT has an empty string turned into null; the other texts pass through unchanged.
        if (global::java.lang.String.instancehelper_equals("", memberText))
        {
            memberText = null;
        }
        
        // When none of the five detailed values exists, the single-text form is used with
        // memberText. Otherwise the detailed form is used and memberText is dropped. For example,
        // with only shortText set, the ten- or nine-argument form is called.
        if(keyNotCompound == null && displayKeyNotCompound == null && shortText == null && mediumText == null && longText == null)
        {
            // Calling the shorter overload when internalId is null gives the same result, since it
            // forwards null as internalId.
            if (internalId != null)
            {
                return newMember(memberId, key, displayKey, baked, memberText, internalId);
            }

            return newMember(memberId, key, displayKey, baked, memberText);
        }
        
        if (internalId != null)
        {
            return newMember(memberId, key, displayKey, baked, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound, internalId);
        }

        return newMember(memberId, key, displayKey, baked, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound);
    }

    /// <summary>
    /// Parent-child resolution depends on nodeProperties, which the base class does not receive.
    /// lookahead starts empty for each factory, so cached members are not shared between instances.
    /// </summary>
    [LineNumberTable(new byte[] { 159, 164, 108, 107, 103 })]
    [Signature("(Lcom/sap/ip/bi/bics/poly/ina/res/impl/resultSet/InaRsMemberValueFactory;Lcom/sap/ip/bi/bics/poly/ina/res/impl/resultSet/InaRsNodeProperties;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForDimension<TT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForAttributeMembers<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)V")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public InaRsMemberFactoryForDimensionHierarchies(global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.InaRsMemberValueFactory valueFactory, global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.InaRsNodeProperties nodeProperties, global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForDimension memberFactory, global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForAttributeMembers attributeMemberFactory) 
        : base(valueFactory, memberFactory, attributeMemberFactory)
    {
        lookahead = new global::java.util.HashMap();
        this.nodeProperties = nodeProperties;
    }
}

} // namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
