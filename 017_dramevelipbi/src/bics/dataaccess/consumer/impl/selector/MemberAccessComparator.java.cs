/*
 * Orders information-object members for a sorting definition through the Java Comparator
 * interface. prepare reads the sorting's type, presentation, direction and predefined order into
 * fields, and for selection sorting it also reads the single members of the filter; compare then
 * depends on those fields, so prepare must run before sorting. compare(object, object) handles
 * nulls and hands off to the typed compare. The typed compare tries, in turn, the predefined
 * order, provider sorting, filter order, null and empty keys, and presented text, and finally
 * calls compareKeys. compareKeys compares member keys according to their value types.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    /// <summary>
    /// Results depend on the fields prepare fills, so each call to prepare changes how any later
    /// compare orders members.
    /// </summary>
    [Implements(new string[] { "java.util.Comparator" })]
    public class MemberAccessComparator : Object, Comparator
    {
        // Sorting definition that every prepare call reads; it is fixed at construction.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ISortingInternal sorting;
        // Passed to every getValue call; the constructor sets it to MEMBER_ACCESS and nothing here
        // changes it.
        protected internal PresentationType presentationType;
        // Sorting type from the last prepare; DEFAULT with no presentation makes compare return 0
        // once the earlier rules give no order.
        protected internal dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type type;
        // Set only for MEMBERS sorting whose info object is an attribute other than the prepared
        // one; the null and empty checks, the text and the keys are then read from each member's
        // attribute member.
        private IAttribute attribute;
        // Presentation whose text is compared; null or KEY means keys are compared instead of
        // text.
        private Presentation presentation;
        // Single members of the selection, in selection order; set only for SELECTION sorting when
        // the selection state or space holds only single members.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        private List filterMembers;
        // True when the sorting says consumer sorting isn't required; compare then treats every
        // pair not settled by the predefined order as equal.
        private bool sortingSupportedByProvider;
        // Explicit member order that overrides every other rule and ignores the direction.
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        private IModifiableList predefinedMembersOrder;
        // 1 for any direction but DESCENDING, -1 for DESCENDING; it stays 0 until prepare runs,
        // which turns every scaled result into 0.
        protected internal int directionFactor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 123, 103, 194, 107, 109, 141,
			142, 103, 162, 103, 162, 228, 69, 139, 194, 107, 109,
			141, 142, 103, 167, 103, 168, 235, 70, 123, 162, 162,
			107, 112, 98, 117, 98, 117, 98, 117, 130, 101, 109,
			109, 108, 102, 98, 101, 130, 117, 98, 117, 98, 117,
			98, 117, 162, 102, 169, 155, 99, 131, 171, 127, 1,
			125, 112, 101, 180, 127, 1, 125, 112, 101, 148, 101,
			142, 103, 181, 142, 103, 181, 110, 103, 98, 101, 130,
			101, 202, 102, 137, 165, 107, 105, 101, 109, 141, 103,
			102, 98, 107, 98, 101, 233, 69, 102, 201 })]
        protected internal virtual int compare(IInfoObjectMember member1, IInfoObjectMember member2)
        {
            // The same reference returns at once, before any index lookups.
            if (member1 == member2)
            {
                return 0;
            }

            int i;
            // Example: order [A, B, C] gives compare(C, A) = 2 - 0 = 2, so C sorts after A. A
            // listed member ranks before an unlisted one, and direction isn't applied; pairs where
            // neither member is listed fall through.
            if (this.predefinedMembersOrder != null)
            {
                i = this.predefinedMembersOrder.indexOf(member1);
                int j = this.predefinedMembersOrder.indexOf(member2);
                if (i >= 0 || j >= 0)
                {
                    if (i < 0)
                    {
                        return 1;
                    }
                    if (j < 0)
                    {
                        return -1;
                    }
                    return i - j;
                }
            }

            if (this.sortingSupportedByProvider)
            {
                return 0;
            }

            // Filter order does follow direction. Example: descending (factor -1) with filter [X,
            // Y, Z] gives compare(X, Z) = (0 - 2) * -1 = 2, so Z comes first. Unlisted members
            // rank after listed ones when ascending and before them when descending.
            if (this.filterMembers != null)
            {
                i = this.filterMembers.indexOf(member1);
                int j = this.filterMembers.indexOf(member2);
                if (i >= 0 || j >= 0)
                {
                    if (i < 0)
                    {
                        return this.directionFactor;
                    }
                    if (j < 0)
                    {
                        return -this.directionFactor;
                    }
                    return (i - j) * this.directionFactor;
                }
            }

            // With DEFAULT type and no presentation there is nothing left to order by.
            if (this.type == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DEFAULT && this.presentation == null)
            {
                return 0;
            }

            // i collects the null and empty key ranking; 0 means neither rule decided.
            i = 0;

            IAttributeMember c;
            IAttributeMember d;
            // Null keys rank before every other key, then empty keys before normal keys; two null
            // or two empty keys tie here and go on to the next step.
            if (this.attribute == null)
            {
                if (member1.getKeyType() == MemberKeyType.NULL_KEY)
                {
                    i = (member2.getKeyType() == MemberKeyType.NULL_KEY) ? 0 : -1;
                }
                else if (member2.getKeyType() == MemberKeyType.NULL_KEY)
                {
                    i = 1;
                }
                else if (member1.getKeyType() == MemberKeyType.EMPTY_KEY)
                {
                    i = (member2.getKeyType() == MemberKeyType.EMPTY_KEY) ? 0 : -1;
                }
                else if (member2.getKeyType() == MemberKeyType.EMPTY_KEY)
                {
                    i = 1;
                }
            }
            else
            {
                // With an attribute, a member lacking the attribute member ranks first, then null
                // and then empty attribute keys, in the same order as for member keys.
                c = member1.getAttributeMember(this.attribute);
                d = member2.getAttributeMember(this.attribute);
                if (c == null || d == null)
                {
                    if (c == null)
                    {
                        i = (d == null) ? 0 : -1;
                    }
                    else
                    {
                        i = 1;
                    }
                }
                else if (c.getKeyType() == MemberKeyType.NULL_KEY)
                {
                    i = (d.getKeyType() == MemberKeyType.NULL_KEY) ? 0 : -1;
                }
                else if (d.getKeyType() == MemberKeyType.NULL_KEY)
                {
                    i = 1;
                }
                else if (c.getKeyType() == MemberKeyType.EMPTY_KEY)
                {
                    i = (d.getKeyType() == MemberKeyType.EMPTY_KEY) ? 0 : -1;
                }
                else if (d.getKeyType() == MemberKeyType.EMPTY_KEY)
                {
                    i = 1;
                }
            }

            // Scaled by direction, so in descending order null and empty keys come last.
            if (i != 0)
            {
                return i * this.directionFactor;
            }

            // Text comparison applies for any presentation other than KEY.
            if (this.presentation != Presentation.KEY && this.presentation != null)
            {
                string a = null;
                string b = null;
                if (this.attribute == null)
                {
                    // Ordinary members and server-based formulas get the presentation that best
                    // matches one their info object offers; other member types are asked for the
                    // sorting's presentation directly.
                    if (member1.getType() == MemberType.MEMBER || member1.getType() == MemberType.SERVER_BASED_FORMULA)
                    {
                        Presentation x = Presentation.searchForBestMatch(member1.getInfoObject().getPresentations().unmodifiableList(), this.presentation);
                        a = member1.getValue(x, this.presentationType);
                    }
                    else
                    {
                        a = member1.getValue(this.presentation, this.presentationType);
                    }

                    if (member2.getType() == MemberType.MEMBER || member2.getType() == MemberType.SERVER_BASED_FORMULA)
                    {
                        Presentation x = Presentation.searchForBestMatch(member2.getInfoObject().getPresentations().unmodifiableList(), this.presentation);
                        b = member2.getValue(x, this.presentationType);
                    }
                    else
                    {
                        b = member2.getValue(this.presentation, this.presentationType);
                    }
                }
                else
                {
                    // A member without the attribute member keeps a null text, which ranks first
                    // below.
                    c = member1.getAttributeMember(this.attribute);
                    if (c != null)
                    {
                        a = c.getValue(this.presentation, this.presentationType);
                    }

                    d = member2.getAttributeMember(this.attribute);
                    if (d != null)
                    {
                        b = d.getValue(this.presentation, this.presentationType);
                    }
                }

                // A missing text ranks before any text. When both are missing, the texts count as
                // equal.
                if (a == null || b == null)
                {
                    if (a == null)
                    {
                        i = (b == null) ? 0 : -1;
                    }
                    else
                    {
                        i = 1;
                    }
                }
                else
                {
                    // Case-sensitive Java string comparison of the two texts.
                    i = String.instancehelper_compareTo(a, b);
                }

                // Equal texts fall back to the keys, so members with the same text still get a
                // fixed order.
                if (i == 0)
                {
                    i = this.compareKeys(member1, member2);
                }
            }
            else if (this.attribute == null)
            {
                // With KEY or no presentation, the members are compared by typed key.
                i = this.compareKeys(member1, member2);
            }
            else
            {
                c = member1.getAttributeMember(this.attribute);
                d = member2.getAttributeMember(this.attribute);
                // The same attribute member object, or both null, leaves i at 0 and goes on to the
                // member keys.
                if (c != d)
                {
                    if (c == null)
                    {
                        i = -1;
                    }
                    else if (d == null)
                    {
                        i = 1;
                    }
                    else
                    {
                        // Attribute members are compared by their own keys and value types; ties
                        // fall back to the members' keys.
                        i = this.compareKeys(c, d);
                    }
                }

                if (i == 0)
                {
                    i = this.compareKeys(member1, member2);
                }
            }

            // Every path from the null-key checks onward is scaled by direction, either here or at
            // the earlier return.
            return i * this.directionFactor;
        }

        // Picks the first comparison both value types allow: time spans, date-based values, ints,
        // longs (int or long), doubles (double, percent, int or long), and otherwise names
        // ignoring case. Example: INTEGER against LONG fails the int test and compares both as
        // longs; INTEGER against DOUBLE compares as doubles; a key of any other type against
        // INTEGER compares names.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 239, 104, 136, 109, 191, 53, 109, 191, 46, 109, 191, 56, 109, 191, 58, 109, 223, 56 })]
        public virtual int compareKeys(IInfoObjectMember member1, IInfoObjectMember member2)
        {
            ValueType valueType = this.getValueType(member1);
            ValueType valueType2 = this.getValueType(member2);
            if (this.areComparableAsTimeSpans(valueType, valueType2))
            {
                return this.compare(Long.valueOf(member1.getTimeSpan()), Long.valueOf(member2.getTimeSpan()));
            }
            else if (this.areComparableAsDates(valueType, valueType2))
            {
                return this.compare(member1.getDate(), member2.getDate());
            }
            else if (this.areComparableAsIntegers(valueType, valueType2))
            {
                return this.compare(Integer.valueOf(member1.getInt()), Integer.valueOf(member2.getInt()));
            }
            else if (this.areComparableAsLongs(valueType, valueType2))
            {
                return this.compare(Long.valueOf(this.asLong(member1)), Long.valueOf(this.asLong(member2)));
            }
            else if (this.areComparableAsDoubles(valueType, valueType2))
            {
                return this.compare(Double.valueOf(member1.getDouble()), Double.valueOf(member2.getDouble()));
            }

            // Case-insensitive, so "a1" and "A1" compare equal here.
            return String.instancehelper_compareToIgnoreCase(member1.getName(), member2.getName());
        }

        // Nodes take the value type from their node type, and other members take it from their
        // info object.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(348)]
        public virtual ValueType getValueType(IInfoObjectMember member)
        {
            if (member is INode)
            {
                return ((INode)member).getNodeType().getMemberNameValueType();
            }
            return member.getInfoObject().getMemberNameValueType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(403)]
        private bool areComparableAsTimeSpans(ValueType a, ValueType b)
        {
            if (a == ValueType.TIMESPAN && b == ValueType.TIMESPAN)
            {
                return true;
            }
            return false;
        }

        // Delegates to CompareTo on the boxed values, so the order follows the boxed type's
        // natural order.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(407)]
        [Signature("<T::Ljava/lang/Comparable<TT;>;>(TT;TT;)I")]
        private int compare(System.IComparable a, System.IComparable b)
        {
            return a.CompareTo(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(399)]
        private bool areComparableAsDates(ValueType a, ValueType b)
        {
            // Date-based value types of any exact kind compare by getDate.
            if (a.isDateBased() && b.isDateBased())
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(388)]
        private bool areComparableAsIntegers(ValueType a, ValueType b)
        {
            if (a == ValueType.INTEGER && b == ValueType.INTEGER)
            {
                return true;
            }
            return false;
        }

        // Any mix of INTEGER and LONG qualifies; pairs of INTEGER are already taken by the int
        // test.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 22, 126, 158 })]
        private bool areComparableAsLongs(ValueType a, ValueType b)
        {
            int num;
            if (a == ValueType.LONG || a == ValueType.INTEGER)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            int num2 = num;
            int num3;
            if (b == ValueType.LONG || b == ValueType.INTEGER)
            {
                num3 = 1;
            }
            else
            {
                num3 = 0;
            }
            int num4 = num3;
            if (num2 != 0 && num4 != 0)
            {
                return true;
            }
            return false;
        }

        // Widens an int key to long when the member's type isn't LONG, so mixed int and long pairs
        // compare by value.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(344)]
        private long asLong(IInfoObjectMember a)
        {
            if (this.getValueType(a) == ValueType.LONG)
            {
                return a.getLong();
            }
            return (long)a.getInt();
        }

        // Percent values count as doubles; int and long keys reach this test only when the other
        // side is double or percent.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 11, 127, 21, 159, 21 })]
        private bool areComparableAsDoubles(ValueType a, ValueType b)
        {
            int num;
            if (a == ValueType.DOUBLE || a == ValueType.PERCENT || a == ValueType.INTEGER || a == ValueType.LONG)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            int num2 = num;
            int num3;
            if (b == ValueType.DOUBLE || b == ValueType.PERCENT || b == ValueType.INTEGER || b == ValueType.LONG)
            {
                num3 = 1;
            }
            else
            {
                num3 = 0;
            }
            int num4 = num3;
            if (num2 != 0 && num4 != 0)
            {
                return true;
            }
            return false;
        }

        // Only stores the sorting; the comparator needs prepare before use.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 6, 104, 103, 107 })]
        public MemberAccessComparator(ISortingInternal sorting)
        {
            this.sorting = sorting;
            this.presentationType = PresentationType.MEMBER_ACCESS;
        }

        // Fills the comparison state from the sorting for members of infoObject; every field is
        // reset or reassigned, so no state from an earlier call remains.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 17, 113, 103, 103, 103, 158,
			112, 113, 101, 167, 112, 113, 140, 114, 140, 133,
			177, 123, 103, 231, 82, 114, 108, 101, 135, 114, 236,
			70, 159, 12, 135, 118, 199, 127, 3 })]
        public virtual void prepare(IInfoObject infoObject)
        {
            this.type = this.sorting.getType();
            this.attribute = null;
            this.presentation = null;
            this.filterMembers = null;
            this.sortingSupportedByProvider = !this.sorting.isConsumerSortingRequired(false);
            if (this.sorting.hasPredefinedMembersOrder())
            {
                this.predefinedMembersOrder = this.sorting.getPredefinedMembersOrder();
            }
            else
            {
                this.predefinedMembersOrder = null;
            }
            // For MEMBERS sorting, a sorting info object that differs from infoObject and is an
            // attribute makes compare read that attribute's members.
            if (this.type == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS)
            {
                this.presentation = this.sorting.getPresentation();
                IInfoObject infoObject2 = this.sorting.getInfoObject();
                if (infoObject2 != infoObject && infoObject2 is IAttribute)
                {
                    this.attribute = (IAttribute)infoObject2;
                }
            }
            else
            {
                this.presentation = this.sorting.getPresentation();
                // The selection state is tried first; the selection space is used only when the
                // state is missing or doesn't hold only single members.
                if (this.type == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.SELECTION && infoObject is ICharacteristic)
                {
                    ICharacteristic characteristic = (ICharacteristic)infoObject;
                    IComponentList selectionState = characteristic.getSelectionState();
                    if (selectionState != null && selectionState.isOnlySingleMembersSelection(false))
                    {
                        this.filterMembers = selectionState.getSingleMembers();
                    }
                    else
                    {
                        selectionState = characteristic.getSelectionSpace();
                        if (selectionState != null && selectionState.isOnlySingleMembersSelection(false))
                        {
                            this.filterMembers = selectionState.getSingleMembers();
                        }
                    }
                }
            }
            // A plain key presentation on numeric or date-time keys is dropped so compare orders
            // by typed key rather than text, unless the type is DEFAULT, where no presentation
            // makes compare return 0.
            if (this.presentation != null && this.presentation.isKeyPresentation() && !this.presentation.isCustomPresentation())
            {
                ValueType memberNameValueType = infoObject.getMemberNameValueType();
                if (memberNameValueType.isNumber() || memberNameValueType.isDateTime())
                {
                    this.presentation = null;
                }
            }
            // Any direction except DESCENDING counts as ascending.
            this.directionFactor = ((this.sorting.getDirection() != dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.DESCENDING) ? 1 : -1);
        }

        // Nulls rank before any member; an argument that isn't a member makes the cast throw
        // InvalidCastException.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 91, 103, 194, 103, 135, 103,
			162, 102, 162, 102, 194 })]
        public virtual int compare(object o1, object o2)
        {
            if (o1 == o2)
            {
                return 0;
            }

            IInfoObjectMember infoObjectMember = (IInfoObjectMember)o1;
            IInfoObjectMember infoObjectMember2 = (IInfoObjectMember)o2;
            if (infoObjectMember == infoObjectMember2)
            {
                return 0;
            }

            if (infoObjectMember == null)
            {
                return -1;
            }

            if (infoObjectMember2 == null)
            {
                return 1;
            }

            return this.compare(infoObjectMember, infoObjectMember2);
        }

        [LineNumberTable(340)]
        private bool isOverallResult(IInfoObjectMember member)
        {
            return member is QvCharacteristicMemberResultOverall;
        }

        public virtual IMemberAccessMode getProviderObject()
        {
            return null;
        }

        // Routes the interface's Equals to the object's own Equals.
        [HideFromJava]
        bool Comparator.Equals(object arg_1)
        {
            return Equals(arg_1);
        }
    }
}
