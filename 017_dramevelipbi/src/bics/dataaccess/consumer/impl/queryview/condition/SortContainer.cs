/*
 * Sorts query-view conditions into an evaluation order and checks which conditions can share a
 * sort. The constructor records the condition's current state, then forces it to INACTIVE. It also
 * picks the characteristics the condition covers from its drill context and derives an integer
 * sort key from them. compareTo orders containers by that key in ascending order. compatible
 * compares two containers' characteristic lists, and getCharacteristics exposes the list that was
 * picked.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition
{
    [IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/lang/Comparable<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/condition/SortContainer;>;")]
    [IKVM.Attributes.Implements(new string[] {
        "java.lang.Comparable"})]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
    sealed class SortContainer : java.lang.Object, java.lang.Comparable, System.IComparable
    {
        // Sort key used by compareTo. It is the count of picked characteristics, plus 1000 in the
        // CHARACTERISTICS drill context. It gets 1000000 more when the earlier state was ACTIVE or
        // COMPETITION, so those containers sort after every inactive one.
        internal int m_sortNumber;
        internal IQvConditionInternal m_condition;
        // State the condition had before the constructor set it to INACTIVE, kept on the container
        // so that state is still known afterwards.
        internal dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState m_oldState;
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]
        private java.util.List m_characteristics;
        // Walks the axis characteristics from last to first and skips structures. Each one is
        // collected until the first whose result visibility is not HIDDEN, which is also included.
        // For axis [A, B(hidden), C(hidden)] the result is [C, B, A]. For [A, B, C(hidden)] it is
        // [C, B]. An empty axis gives an empty list.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvAxis;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            76, 103, 236, 69, 110, 173, 107, 165, 136, 112, 
            229, 53, 232, 79})]
        private static java.util.List getAxisDetailCharacteristics(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis axis)
        {
            dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList characteristics = axis.getCharacteristics();
            java.util.ArrayList result = new java.util.ArrayList(((dramevel.ip.bi.@base.application.@base.IUnmodifiableList) characteristics).size());
            for (int i = ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList) characteristics).size() - 1; i >= 0; i += -1)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList) characteristics).get(i);
                if (characteristic is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure)
                {
                    continue;
                }
                result.add((object) characteristic);
                // Stopping here keeps only the innermost run of hidden characteristics plus the
                // one visible characteristic that follows it.
                if (characteristic.getResultVisibility() != dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN)
                {
                    break;
                }
            }
            return result;
        }

        // Ascending order by sort key, found by subtraction. An inactive condition with 2 detail
        // characteristics (key 2) sorts before a CHARACTERISTICS-context one with 3 (key 1003),
        // which sorts before an active one with 2 (key 1000002).
        [IKVM.Attributes.LineNumberTable(new byte[] {
            13, 98})]
        public int compareTo(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.SortContainer other)
        {
            dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.SortContainer container = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.SortContainer) other;
            return m_sortNumber - container.m_sortNumber;
        }

        // Reads the drill context once per branch to choose the characteristic source and the key.
        // Detail contexts use the column or row axis. CHARACTERISTICS uses the condition's own
        // list. ALL_COMBINED uses an empty list with base key 0. Any other context leaves the key
        // at 0 and the list null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            159, 167, 232, 58, 231, 71, 103, 113, 240, 71, 
            117, 123, 113, 127, 1, 146, 122, 123, 113, 127, 
            1, 146, 122, 118, 119, 127, 1, 146, 122, 107, 
            127, 1, 178})]
        internal SortContainer(IQvConditionInternal condition)
        {
            m_sortNumber = 0;
            m_condition = condition;
            m_oldState = m_condition.getState();
            // The state is captured before this call, so the previous ACTIVE or COMPETITION state
            // is still visible to the bonus checks below.
            m_condition.setState(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.INACTIVE);
            if (m_condition.getDrillContext() == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.DETAILS_ON_COLUMNS)
            {
                m_characteristics = getAxisDetailCharacteristics(m_condition.getQueryView().getColumnsAxis());
                // For example, two picked characteristics with an earlier ACTIVE state give 2 +
                // 1000000 = 1000002.
                m_sortNumber = m_characteristics.size();
                if (m_oldState == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.ACTIVE || m_oldState == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPETITION)
                {
                    m_sortNumber += 1000000;
                }
            }
            else
            {
                if (m_condition.getDrillContext() == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.DETAILS_ON_ROWS)
                {
                    m_characteristics = getAxisDetailCharacteristics(m_condition.getQueryView().getRowsAxis());
                    m_sortNumber = m_characteristics.size();
                    if (m_oldState == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.ACTIVE || m_oldState == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPETITION)
                    {
                        m_sortNumber += 1000000;
                    }
                }
                else
                {
                    if (m_condition.getDrillContext() == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.CHARACTERISTICS)
                    {
                        m_characteristics = ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList) m_condition.getDrillContextCharacteristics()).unmodifiableList();
                        // The 1000 offset puts explicit-characteristic conditions after
                        // axis-detail conditions that have the same activity, as long as fewer
                        // than 1000 detail characteristics are picked.
                        m_sortNumber = 1000 + m_characteristics.size();
                        if (m_oldState == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.ACTIVE || m_oldState == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPETITION)
                        {
                            m_sortNumber += 1000000;
                        }
                    }
                    else
                    {
                        if (m_condition.getDrillContext() == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.ALL_COMBINED)
                        {
                            // No characteristics are collected here, so the key is 0, or 1000000
                            // when the condition was active or in competition.
                            m_characteristics = java.util.Collections.emptyList();
                            if (m_oldState == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.ACTIVE || m_oldState == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPETITION)
                            {
                                m_sortNumber += 1000000;
                            }
                        }
                    }
                }
            }
        }

        // Two lists are compatible when none of this list's entries appear in the other. They are
        // also compatible when this list's first entry is in the other, both lists have equal
        // size, and every later entry is in the other too. [C,B] vs [B,C] is true, [C,B] vs [C] is
        // false, [C,B] vs [X,B] is false, [C,B] vs [X,Y] is true.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            27, 118, 194, 98, 98, 125, 113, 102, 155, 130, 
            98, 139, 162, 134, 162, 226, 46, 232, 86, 102, 
            162})]
        public bool compatible(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.SortContainer other)
        {
            // A null list, from an unhandled drill context, is treated as compatible with
            // anything.
            if (m_characteristics == null || other.m_characteristics == null)
            {
                return true;
            }
            int matched = 0;
            int first = 1;
            java.util.Iterator iterator = ((java.util.List) m_characteristics).iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) iterator.next();
                if (((java.util.List) other.m_characteristics).contains((object)characteristic))
                {
                    if (first != 0)
                    {
                        // The size is checked only when the first entry matches. Lists that share
                        // the first entry but differ in length are rejected at once.
                        if (((java.util.List) m_characteristics).size() != ((java.util.List) other.m_characteristics).size())
                        {
                            return false;
                        }
                        matched = 1;
                    }
                    else if (matched == 0)
                    {
                        // A later entry is shared while the first was not, so the overlap is only
                        // partial.
                        return false;
                    }
                }
                else if (matched != 0)
                {
                    // Once the first entry matched, every following entry must also be in the
                    // other list.
                    return false;
                }
                first = 0;
            }
            // When the loop finishes without an early return, the result is true. An empty list on
            // this side also gives true.
            return matched != 0 || true;
        }

        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvC" +
            "haracteristic;>;")]
        public java.util.List getCharacteristics()
        {
            return m_characteristics;
        }

        // Untyped overload for java.lang.Comparable. An argument that is not a SortContainer fails
        // the cast.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
        public int compareTo(object obj)
        {
            return this.compareTo((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.SortContainer) obj);
        }

        // Lets .NET sorting APIs use the same key order as compareTo.
        [IKVM.Attributes.HideFromJava]
        int System.IComparable.CompareTo(object obj)
        {
            return this.compareTo(obj);
        }
    }
}
