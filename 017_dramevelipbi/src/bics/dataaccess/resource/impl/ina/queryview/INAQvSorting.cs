/*
 * Keeps the sort settings for one query view info object: the sort type, the direction, the info
 * object and presentation used for member sorting, and the data cell used for value sorting. The
 * setters change these fields and raise STATE_CHANGED through the inherited event source only when
 * something actually changes. The getters hide fields that do not belong to the current sort type.
 * Which sort types are offered depends on a flag fixed in the constructor. Without server sorting
 * only members and hierarchy are offered; with it, the query view's conditions and the axis
 * holding the characteristic decide whether data cell sorting is added.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy;
using IKVM.Attributes;
using ikvm.@internal;
using Attribute = System.Attribute;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
    [Implements(new[]
        {
            "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting",
            "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchySorting"
        })]
    public class INAQvSorting : EventSource, IProviderQvSorting, IProviderSorting, IProviderCapability,
        IProviderQvHierarchySorting
    {
        // Runs the static initializer of this class.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void isw()
        {
        }

        [Modifiers(Modifiers.Static | Modifiers.Final)]
        internal static List PRESENTATIONS_TEXT;
        [Modifiers(Modifiers.Static | Modifiers.Final)]
        internal static List PRESENTATIONS_KEY;
        [Modifiers(Modifiers.Static | Modifiers.Final)]
        internal static List PRESENTATIONS_KEY_TEXT;
        // Filled on each call of supportedProviderSortingTypes and returned from it; it stays null
        // until then.
        private List supportedServerTypes;
        // Set once in the constructor from the query view. It decides whether getTypes computes
        // the types or returns the static list, and whether getAttributes returns attributes for
        // result sets.
        private bool supportsProviderSorting;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private INAInfoObject baseObject;
        // Starts as the base object, but setSortByMembersPresentation can replace it with another
        // info object; baseObject itself stays fixed.
        private IProviderInfoObject sortInfoObject;
        protected internal Sorting.Type sortType;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private PresentationType presentationType;

        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/ProviderSortingCapability;>;")]
        protected internal List capabilities;
        // Shared default list of MEMBERS and HIERARCHY. getTypes hands it out, as does
        // supportedProviderSortingTypes when a data cell condition exists.
        [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;>;")]
        private static List supportedTypes;
        // Stays null until it is set; getDirection reports null as ascending.
        private Sorting.Direction sortDirection;
        internal IProviderQvDataCell dataCell;
        private Presentation sortPresentation;

        [LineNumberTable(
            new byte[]
                {
                    26, 232, 32, 231, 86, 231, 75, 103, 103, 103, 103, 108, 107, 145, 117,
                    135
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public INAQvSorting(INAInfoObject baseObject, Sorting.Type type, PresentationType presentationType)
        {
            this.supportedServerTypes = (List)null;
            this.supportsProviderSorting = false;
            this.baseObject = baseObject;
            this.sortInfoObject = (IProviderInfoObject)baseObject;
            this.sortType = type;
            this.presentationType = presentationType;
            // Capacity 1 fits the single capability a characteristic gets. Other info objects
            // start with an empty list, so supports returns false for them.
            this.capabilities = (List)new ArrayList(1);
            if (baseObject is IProviderCharacteristic)
                this.capabilities.add((object)ProviderSortingCapability.ATTRIBUTES);
            // The query view is read only here, so a later change on it does not alter the types
            // this object offers.
            if (this.baseObject.getQueryView().supportsServerSorting())
                this.supportsProviderSorting = true;
        }

        public virtual Sorting.Type getType()
        {
            return this.sortType;
        }

        public virtual IProviderInfoObject getInfoObject()
        {
            return this.sortInfoObject;
        }

        [LineNumberTable(
            new byte[]
                {
                    50, 107, 139
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Sorting.Direction getDirection()
        {
            // Fills the default lazily, so after the first read the field holds ASCENDING.
            // setDirection compares against the raw field, so setDirection(ASCENDING) before any
            // read counts as a change and raises an event.
            if (this.sortDirection == null)
                this.sortDirection = Sorting.Direction.ASCENDING;
            return this.sortDirection;
        }

        [LineNumberTable(
            new byte[]
                {
                    160, 116, 112, 130, 139, 152
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Presentation getPresentation()
        {
            // Only member sorting has a presentation. For hierarchy or data cell sorting null is
            // returned, even if a presentation was set before.
            if (this.getType() != Sorting.Type.MEMBERS)
                return (Presentation)null;
            // Without an explicit choice, the first offered presentation for the current sort info
            // object is used: TEXT when it has member texts, otherwise DISPLAY_KEY.
            if (this.sortPresentation == null)
                return (Presentation)this.getPresentations(this.getInfoObject()).get(0);
            return this.sortPresentation;
        }

        [LineNumberTable(
            new byte[]
                {
                    104, 107, 137
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;>;")]
        public virtual List getTypes()
        {
            // With server sorting the list is recomputed on every call, so it reflects the
            // conditions and axis layout at the time of the call.
            if (this.supportsProviderSorting)
                return this.supportedProviderSortingTypes();
            return INAQvSorting.supportedTypes;
        }

        [LineNumberTable(
            new byte[]
                {
                    160, 199, 112, 162
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IProviderQvDataCell getDataCell()
        {
            // The stored cell survives switches to other sort types but is hidden unless the type
            // is DATA_CELL_VALUE.
            if (this.getType() != Sorting.Type.DATA_CELL_VALUE)
                return (IProviderQvDataCell)null;
            return this.dataCell;
        }

        [LineNumberTable(
            new byte[]
                {
                    111, 108, 103, 108, 134, 98, 123, 119, 127, 1, 151, 102, 127, 10, 101, 159,
                    2
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;>;")]
        private List supportedProviderSortingTypes()
        {
            // Assumes the base object is a characteristic; other info objects would fail this
            // cast.
            INAQvCharacteristic qvCharacteristic = (INAQvCharacteristic)this.baseObject;
            INAQueryView queryView = qvCharacteristic.getQueryView();
            // When a data cell condition exists, only the default members and hierarchy list is
            // returned, without DATA_CELL_VALUE.
            if (this.conditionOnDataCellExists((INAQueryView)queryView))
                return INAQvSorting.supportedTypes;
            // Rows are checked before columns. A characteristic on neither axis leaves possible at
            // 1, so data cell sorting is offered for it.
            int possible = 1;
            if (queryView.getAxis(Axis.ROWS).getCharacteristics().contains((object)qvCharacteristic))
                possible = this.isSortByDataCellPossible((List)queryView.getAxis(Axis.ROWS).getCharacteristics()) ? 1 : 0;
            else if (queryView.getAxis(Axis.COLUMNS).getCharacteristics().contains((object)qvCharacteristic))
                possible = this.isSortByDataCellPossible((List)queryView.getAxis(Axis.COLUMNS).getCharacteristics()) ? 1 : 0;
            // For example, a rows axis whose characteristics are all visible yields MEMBERS,
            // HIERARCHY and DATA_CELL_VALUE, while mixed visibilities yield only MEMBERS and
            // HIERARCHY.
            if (possible != 0)
                this.supportedServerTypes =
                    Arrays.asList(new[]
                        {
                            Sorting.Type.MEMBERS, Sorting.Type.HIERARCHY, Sorting.Type.DATA_CELL_VALUE
                        });
            else
                this.supportedServerTypes = Arrays.asList(new[] {Sorting.Type.MEMBERS, Sorting.Type.HIERARCHY});
            return this.supportedServerTypes;
        }

        [LineNumberTable(
            new byte[]
                {
                    160, 67, 107, 103, 126, 103, 179
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool conditionOnDataCellExists(INAQueryView queryView)
        {
            // Without a data cell set, no condition is inspected and the answer is false;
            // conditions only matter once a data cell has been chosen.
            if (this.dataCell != null)
            {
                List conditions = queryView.getConditions();
                Iterator iterator = conditions.iterator();
                // Every condition of the query view is inspected; any data cell condition decides
                // the result.
                while (iterator.hasNext())
                {
                    IProviderQvCondition qvCondition = (IProviderQvCondition)iterator.next();
                    List dataCellConditions = qvCondition.getDataCellConditions();
                    int exists;
                    // A condition whose data cell condition list is empty counts as none. An empty
                    // list of conditions gives false.
                    if (dataCellConditions.isEmpty())
                        exists = 0;
                    else
                        exists = 1;
                    if (exists != 0)
                        return true;
                }
            }
            return false;
        }

        [LineNumberTable(
            new byte[]
                {
                    160, 84, 98, 98, 98, 103, 110, 108, 113, 98, 165, 102, 159, 1, 102, 136,
                    109, 98, 229, 48, 240, 83, 127, 11
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvAbstractCharacteristic;>;)Z")]
        private bool isSortByDataCellPossible(List characteristics)
        {
            // possible tracks whether sorting stays possible, hasHierarchy whether any characteristic has an
            // active hierarchy that is not a break hierarchy.
            int possible = 1;
            int hasHierarchy = 0;
            Visibility visibility = (Visibility)null;
            int index = 0;
            for (; index < characteristics.size(); ++index)
            {
                INAQvAbstractCharacteristic qvCharacteristic = (INAQvAbstractCharacteristic)characteristics.get(index);
                // A hidden structure anywhere on the axis makes data cell sorting impossible at
                // once, whatever the other characteristics are.
                if (qvCharacteristic is INAQvStructure && qvCharacteristic.getConsumerResultVisibility() == Visibility.HIDDEN)
                {
                    possible = 0;
                    break;
                }
                // Once a characteristic with an active hierarchy that is not a break hierarchy is
                // found, the flag stays set for the rest of the loop.
                if (hasHierarchy == 0)
                    hasHierarchy = !INAQvHierarchy.hasActiveHierarchy(qvCharacteristic) || INAQvHierarchy.hasBreakHierarchy(qvCharacteristic) ? 0 : 1;
                // The first characteristic's visibility becomes the reference that every later one
                // must match.
                if (visibility == null)
                    visibility = qvCharacteristic.getConsumerResultVisibility();
                if (qvCharacteristic.getConsumerResultVisibility() != visibility)
                {
                    possible = 0;
                    break;
                }
            }
            // index is reused here as the result. Sorting is possible when all characteristics are
            // visible, or all are hidden with no active non-break hierarchy. Any other visibility,
            // mixed visibilities, or an empty list (where visibility stays null) give false. For
            // example, [visible, visible] gives true, but [hidden, hidden with an active
            // hierarchy] gives false.
            if (possible == 0 || visibility != Visibility.VISIBLE && (visibility != Visibility.HIDDEN || hasHierarchy != 0))
                index = 0;
            else
                index = 1;
            return index != 0;
        }

        [LineNumberTable(
            new byte[]
                {
                    160, 132, 102, 107, 140, 108, 108
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObject;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public virtual List getPresentations(IProviderInfoObject infoObject)
        {
            // A new list is built on each call in the order TEXT (only when the info object has
            // member texts), DISPLAY_KEY, KEY. The first entry is the default that getPresentation
            // uses.
            ArrayList arrayList = new ArrayList();
            if (infoObject.haveMembersText())
                arrayList.add((object)Presentation.TEXT);
            arrayList.add((object)Presentation.DISPLAY_KEY);
            arrayList.add((object)Presentation.KEY);
            return (List)arrayList;
        }

        [LineNumberTable(
            new byte[]
                {
                    61, 108, 103, 139
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setDirection(Sorting.Direction newDirection)
        {
            // The direction constants are compared by reference; setting the current direction
            // again raises no event.
            if (this.sortDirection == newDirection)
                return;
            this.sortDirection = newDirection;
            this.raiseEvent(EventTypes.STATE_CHANGED);
        }

        [LineNumberTable(
            new byte[]
                {
                    159, 180, 157, 157, 223, 6
                })]
        static INAQvSorting()
        {
            // The three presentation lists reject any change. supportedTypes comes from
            // Arrays.asList, so it has a fixed size.
            INAQvSorting.PRESENTATIONS_TEXT =
                (List)Collections.unmodifiableList((List)Arrays.asList(new[] {Presentation.TEXT}));
            INAQvSorting.PRESENTATIONS_KEY =
                (List)Collections.unmodifiableList((List)Arrays.asList(new[] {Presentation.KEY}));
            INAQvSorting.PRESENTATIONS_KEY_TEXT =
                (List)
                Collections.unmodifiableList((List)Arrays.asList(new[] {Presentation.KEY, Presentation.TEXT}));
            INAQvSorting.supportedTypes =
                Arrays.asList(new[] {Sorting.Type.MEMBERS, Sorting.Type.HIERARCHY});
        }

        [LineNumberTable(92)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ISessionAnchor getSessionAnchor()
        {
            // The session anchor comes from the base object, not from the sort info object, which
            // may have been replaced.
            return baseObject.getSessionAnchor();
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/ProviderSortingCapability;>;")]
        public virtual List getSupportedCapabilities()
        {
            // Returns the live list rather than a copy, so the caller sees the same object that
            // supports checks.
            return capabilities;
        }

        [LineNumberTable(138)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool supports(CapabilityBase capability)
        {
            // Tests membership in the capability list. For a base object that is not a
            // characteristic the list starts empty, so the answer is false.
            return capabilities.contains((object)capability);
        }

        [LineNumberTable(
            new byte[] {160, 147, 127, 9, 114, 159, 22, 103, 103, 107, 139})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setSortByMembersPresentation(IProviderInfoObject infoObject,
            Presentation presentation)
        {
            // Nothing happens only when the presentation, the info object and the type are all
            // unchanged. Changing any one of them falls through to validation and the event.
            if (sortPresentation == presentation && sortInfoObject == infoObject &&
                sortType == Sorting.Type.MEMBERS)
                return;
            // The presentation must be one that getPresentations offers for the new info object.
            // For example, TEXT is rejected for an info object without member texts, and the
            // exception names both the presentation and the info object.
            if (!getPresentations(infoObject).contains((object)presentation))
                throw new UnsupportedOperationException
                    (new StringBuilder("Presentation ").append((object)presentation)
                                                       .append(
                                                           " is not supported for the sort object ")
                                                       .append(infoObject.getName()).ToString());
            sortPresentation = presentation;
            sortInfoObject = infoObject;
            sortType = Sorting.Type.MEMBERS;
            raiseEvent(EventTypes.STATE_CHANGED);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(
            new byte[]
                {
                    160, 164, 107, 107
                })]
        public virtual void setSortBySelection()
        {
            // The type switch itself raises no event. An event comes only from setDirection, and
            // only when the direction differs from the stored one.
            this.sortType = Sorting.Type.MEMBERS;
            this.setDirection(Sorting.Direction.ASCENDING);
        }
        
        [LineNumberTable(new byte[]
        {
        160, 174, 127, 12, 112, 179
        })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual List getAttributes()
    {
        // Attributes are returned for member access, or for result sets when server sorting is
        // supported; every other presentation type gives null.
        if (this.presentationType != PresentationType.MEMBER_ACCESS)
        {
            if (this.presentationType != PresentationType.RESULT_SET || !this.supportsProviderSorting)
            {
                return null;
            }
        }
        // Only a query view characteristic carries attributes; any other base object gives null.
        if (this.baseObject is INAQvCharacteristic)
        {
            return ((INAQvCharacteristic)this.baseObject).getAttributes();
        }
        return null;
    }

        [LineNumberTable(
            new byte[]
                {
                    160, 211, 124, 103, 107, 171
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void set(IProviderQvDataCell dataCell)
        {
            // The data cell is compared by reference. Setting the same cell again while already
            // sorting by value raises no event.
            if (this.getType() == Sorting.Type.DATA_CELL_VALUE && this.getDataCell() == dataCell)
                return;
            this.dataCell = dataCell;
            this.sortType = Sorting.Type.DATA_CELL_VALUE;
            this.raiseEvent(EventTypes.STATE_CHANGED);
        }

        [LineNumberTable(
            new byte[]
                {
                    160, 221, 112, 107, 139
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setSortByHierarchy()
        {
            // If hierarchy sorting is already active, there is no change and no event. The
            // direction and any stored presentation or data cell are left as they are.
            if (this.sortType == Sorting.Type.HIERARCHY)
                return;
            this.sortType = Sorting.Type.HIERARCHY;
            this.raiseEvent(EventTypes.STATE_CHANGED);
        }
        
        [LineNumberTable(
            new byte[]
                {
                    160, 229, 113, 141
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Direction;>;")]
        public virtual List getSupportedDirectionsForType(Sorting.Type type)
        {
            // A type offered by getTypes supports every direction constant; any other type gets an
            // immutable empty list.
            if (this.getTypes().contains((object)type))
                return Arrays.asList(Sorting.Direction.getAllConstants());
            return Collections.emptyList();
        }
    }
}
