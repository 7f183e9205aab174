/*
 * Represents one position in an axis tuple of a result set cursor, linking a provider object and a
 * characteristic member to the tuple that owns it. The element is built from its parent tuple,
 * index and provider, and refreshData then resolves the characteristic at that index. The cursor
 * methods prepareCursorChange, notifyAxisCursorChange and postprocessCursorChange each forward to
 * the provider and the private characteristic member. For structure characteristics, the member
 * shown to callers is replaced by the structure's own member of the same name. Drill requests are
 * queued on the query view's drill operations rather than applied here, and many navigation,
 * input, document and RRI members return fixed null or false values or throw
 * UnsupportedOperationException.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl
{
    using DrillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState;
    using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
    using IQueryViewInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal;
    using IQvCharacteristicInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal;
    using IQvDrillOperationsInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvDrillOperationsInternal;
    using IStatisticEvent = dramevel.ip.bi.@base.application.statistic.IStatisticEvent;
    using IStatisticManagerBase = dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase;
    using IValidationDataWriter = dramevel.ip.bi.@base.application.service.IValidationDataWriter;
    using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
    using BicsProgrammErrorException = dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException;
    using IResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;
    using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
    using IRsResultSetManagerSimple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple;
    using IRsAxisTupleBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase;
    using IRsDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell;
    using ValidationGridFactory = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.ValidationGridFactory;
    using IRsValidationDataGrid = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationDataGrid;
    using IQvDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell;
    using IBIResourceList = dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList;
    using IMessage = dramevel.ip.bi.@base.application.message.IMessage;
    using ISelection = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection;
    using Selection = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;
    using IReceiver = dramevel.ip.bi.@base.application.rri.IReceiver;
    using IResult = dramevel.ip.bi.@base.application.rri.IResult;
    using IInfoObjectMemberAccessor = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor;
    using ArrayList = java.util.ArrayList;
    using Collection = java.util.Collection;
    using Collections = java.util.Collections;
    using Iterator = java.util.Iterator;
    using List = java.util.List;
    using IKVM.Attributes;
    using SignatureAttribute = global::IKVM.Attributes.SignatureAttribute;
    using System;
    using IllegalStateException = java.lang.IllegalStateException;
    using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
    using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
    using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
    using IRsAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis;
    using IRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;
    using UnsupportedOperationException = java.lang.UnsupportedOperationException;
    using IRsAxisTupleElementMx = dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleElementMx;
    using StringBuilder = java.lang.StringBuilder;

    /// <summary>
    /// Element of an axis tuple that keeps its index, the provider it registers itself with, and
    /// two views of the characteristic member: the private one refreshed by the cursor and the
    /// public one handed to callers. It serves several context interfaces by delegating query view,
    /// selector, result set and axis lookups to the parent tuple.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleElementMx", "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.IRsAxisCursorMx" })]
    public sealed class RsAxisTupleElementMx : java.lang.Object, IRsAxisTupleElementMx, IRsAxisTupleElement, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.rri.ISender, IRsAxisCursorMx, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
    {
        // Runs the static initializer of this class.
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void fzo()
        {
        }

        // Shared read-only collection holding only LEAF. getSupportedDrillStates returns it for
        // non-node members and for nodes whose hierarchy reports a break for result set access.
        [SignatureAttribute("Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Hierarchy$DrillState;>;")]
        private static Collection DRILL_STATE_LEAF;
        // Shared read-only collection holding EXPANDED and COLLAPSED, returned for node members of
        // hierarchies without that break. The static constructor fills both collections once.
        [SignatureAttribute("Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Hierarchy$DrillState;>;")]
        private static Collection DRILL_STATE_EXPAND_COLLAPSE;
        // Owning tuple; every query view, selector, result set, axis and characteristic lookup
        // goes through it, and destroy clears it.
        private IRsAxisTupleMx m_parentTuple;
        // Position inside the parent tuple. It selects the characteristic in refreshData, and
        // getOuterCharacteristicMembers reads elements 0 through this value.
        private int m_index;
        // Provider set once in the constructor; every lifecycle call on this element is forwarded
        // to it, and destroy destroys it.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisTupleElementMx m_provider;
        // Member object owned by this element, created in the constructor from the provider's
        // member provider and kept in step with cursor moves; it is the source for
        // m_publicCharacteristicMember.
        private QvCharacteristicMemberMx m_privateCharacteristicMember;
        // Member returned to callers. It equals the private member except for non-result members
        // of a structure characteristic, where notifyAxisCursorChange replaces it with the
        // characteristic's own member of the same name. It is null until the first
        // notifyAxisCursorChange.
        private IQvCharacteristicMember m_publicCharacteristicMember;
        // Characteristic at m_index in the parent tuple, null until refreshData runs.
        // notifyAxisCursorChange dereferences it, so refreshData must come first.
        private IQvCharacteristicInternal m_characteristic;
        // Display level set from outside; prepareCursorChange, notifyAxisCursorChange and destroy
        // reset it to 0.
        private int m_displayLevel;
        // Flag set from outside through setIsSameAsPrevious; prepareCursorChange and destroy clear
        // it, and isElementSameAsPrevious reads it.
        private bool m_isSameAsPrevious;
        // Drill state recorded only through setInitialDrillState. prepareCursorChange clears it to
        // null, and setDrillState compares requests against it without changing it.
        private DrillState m_drillState;
        // Sort-by-value flag; no lifecycle method resets it, so it keeps its value across cursor
        // moves and destroy.
        private bool m_supportsSortByValue;
        // Releases the provider and the private member, then drops references and resets counters.
        // After this call the private member is null, so a later refreshData, prepareCursorChange
        // or destroy would fail. Drill state and the sort flag keep their values.
        [LineNumberTable(new byte[] { 83, 107, 107, 103, 103, 103, 103, 103, 103, 103 })]
        public void destroy()
        {
            m_provider.destroy();
            // The member is destroyed before its reference is cleared, while it can still be
            // reached.
            m_privateCharacteristicMember.destroy();
            m_privateCharacteristicMember = null;
            m_publicCharacteristicMember = null;
            m_characteristic = null;
            m_parentTuple = null;
            m_index = 0;
            m_displayLevel = 0;
            m_isSameAsPrevious = false;
        }

        // Builds the element for one position of a tuple. The element registers itself with the
        // provider, then asks it for the provider that backs its characteristic member. The
        // characteristic and public member stay null until refreshData and notifyAxisCursorChange
        // run.
        [LineNumberTable(new byte[] { 70, 104, 103, 103, 103, 140, 140, 109 })]
        protected internal RsAxisTupleElementMx(IRsAxisTupleMx tuple, int index, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisTupleElementMx provider)
        {
            m_parentTuple = tuple;
            m_index = index;
            m_provider = provider;
            // Registration happens before the member provider is requested, so that call runs with
            // this element already set on the provider.
            m_provider.setTupleElement(this);
            dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvCharacteristicMemberMx ip = m_provider.createCharacteristicMemberProvider();
            // The member holds a reference back to this element and is owned by it, since destroy
            // tears it down.
            m_privateCharacteristicMember = new QvCharacteristicMemberMx(this, ip);
        }

        // Re-resolves the characteristic from the parent tuple using this element's index, then
        // refreshes the provider and then the private member, in that order.
        [LineNumberTable(new byte[] { 99, 119, 107, 107 })]
        public void refreshData()
        {
            // Apart from destroy, this is the only place m_characteristic is assigned.
            m_characteristic = ((IRsAxisTupleMx)m_parentTuple).getCharacteristic(getIndex());
            m_provider.refreshData();
            m_privateCharacteristicMember.refreshData();
        }

        // Resets per-position state before the cursor moves by clearing the same-as-previous flag,
        // the display level and the drill state. It then forwards to the private member first and
        // the provider second, the reverse of the order in refreshData and notifyAxisCursorChange.
        [LineNumberTable(new byte[] { 110, 103, 103, 103, 107, 107 })]
        public void prepareCursorChange()
        {
            m_isSameAsPrevious = false;
            m_displayLevel = 0;
            // The drill state stays null until setInitialDrillState is called again, so
            // setDrillState compares requests against null; for example, setDrillState(COLLAPSED)
            // then differs from the stored state and is queued.
            m_drillState = null;
            m_privateCharacteristicMember.prepareCursorChange();
            m_provider.prepareCursorChange();
        }

        // Moves the element to a new cursor position. It resets the display level, forwards the
        // new index and delta to the provider and the private member, then picks the member
        // exposed to callers.
        [LineNumberTable(new byte[] { 119, 103, 141, 109, 140, 112, 140, 149, 151, 107, 223, 11 })]
        public void notifyAxisCursorChange(int newIndex, int delta)
        {
            m_displayLevel = 0;
            m_provider.notifyAxisCursorChange(newIndex, delta);
            ((QvCharacteristicMemberMx)m_privateCharacteristicMember).notifyAxisCursorChange(newIndex, delta);
            // In the default case, callers see the private member itself.
            m_publicCharacteristicMember = (IQvCharacteristicMember)m_privateCharacteristicMember;
            // For structure characteristics the exposed member must be the characteristic's own
            // structure member, looked up by name; this requires m_characteristic from
            // refreshData.
            if (((IQvCharacteristicInternal)m_characteristic).isStructure())
            {
                string str = ((IQvCharacteristicMember)m_privateCharacteristicMember).getName();
                // Result members keep the private member and are not looked up. For example, a
                // member named "X" of a non-result type is replaced by getMember("X").
                if (!((IQvCharacteristicMember)m_privateCharacteristicMember).getType().isResult())
                {
                    m_publicCharacteristicMember = (IQvCharacteristicMember)((IInfoObjectMemberAccessor)m_characteristic).getMember(str);
                    // A name the characteristic does not know ends the cursor move with
                    // IllegalStateException and leaves m_publicCharacteristicMember null.
                    if (m_publicCharacteristicMember == null)
                    {
                        throw new IllegalStateException("Unknown structure member with name '" + str + "'");
                    }
                }
            }
        }

        // Final step of a cursor move; forwards to the provider, then the private member.
        [LineNumberTable(new byte[] { 160, 77, 107, 107 })]
        public void postprocessCursorChange()
        {
            m_provider.postprocessCursorChange();
            ((QvCharacteristicMemberMx)m_privateCharacteristicMember).postprocessCursorChange();
        }

        // Returns the flag stored by setIsSameAsPrevious; it is false after prepareCursorChange or
        // destroy.
        protected internal bool isElementSameAsPrevious()
        {
            return m_isSameAsPrevious;
        }

        // Position inside the parent tuple as given to the constructor; destroy sets it to 0.
        public int getIndex()
        {
            return m_index;
        }

        // Queues a drill change on the query view instead of changing this element. Nothing
        // happens when drillState is null, or when it equals the stored state, unless it is
        // EXPANDED with a positive level. For example, with a stored state of EXPANDED,
        // drillToLevel(2) is queued because 2 > 0, while setDrillState(EXPANDED) passes level 0
        // and is skipped.
        [LineNumberTable(new byte[]
		{
			160, 161, 127, 5, 140, 140, 140, 139, 176, 103,
			105, 167, 107, 104, 109, 110, 105, 167
		})]
        private void setDrillState(DrillState drillState, int level)
        {
            if (drillState != null && (drillState != getDrillState() || (drillState == DrillState.EXPANDED && level > 0)))
            {
                // The query view comes from the parent tuple cast to IRsAxisTupleBase, not from
                // getQueryView.
                IQueryViewInternal queryView = ((IRsAxisTupleBase)m_parentTuple).getQueryView();
                IStatisticManagerBase statisticManagerBase = queryView.getApplication().getStatisticManagerBase();
                // The profiling event covers only the queueing call and is ended before any
                // validation output is written.
                IStatisticEvent evt = statisticManagerBase.startProfilingEvent("Set tuple element drill state");
                // DRILL_DOWN passes the checks above but is rejected here by throwing
                // BicsProgrammErrorException.
                if (drillState == DrillState.DRILL_DOWN)
                {
                    BicsProgrammErrorException.fly();
                    throw new BicsProgrammErrorException();
                }
                IQvDrillOperationsInternal drillOperations = queryView.getDrillOperations();
                // This element is passed as the target of the drill operation, with level 0 for
                // plain drill-state changes.
                drillOperations.add(this, drillState, level);
                statisticManagerBase.endEvent(evt);
                // With data validation on, the whole current result set is written as a validation
                // grid after each queued drill change.
                if (queryView.isDataValidationActive())
                {
                    IValidationDataWriter validationDataWriter = queryView.getValidationDataWriter();
                    // The writer is started with the query view's name, filled from a grid built
                    // over the result set, then submitted, all within this one call.
                    validationDataWriter.startWriter(queryView.getName());
                    IRsValidationDataGrid rsValidationDataGrid = ValidationGridFactory.createDataGrid(((IRsResultSetManagerSimple)queryView).getResultSet(), true);
                    rsValidationDataGrid.fillGrid(validationDataWriter);
                    validationDataWriter.submitData();
                }
            }
        }

        // Returns the state stored by setInitialDrillState, or null after prepareCursorChange.
        public DrillState getDrillState()
        {
            return m_drillState;
        }

        // Returns the member chosen in notifyAxisCursorChange, which may be a structure member
        // rather than the private member; null before the first cursor notification.
        public IQvCharacteristicMember getCharacteristicMember()
        {
            return m_publicCharacteristicMember;
        }

        // Resolved through the parent tuple's result set on each call rather than cached.
        [LineNumberTable(211)]
        public IQueryViewInternal getQueryView()
        {
            return m_parentTuple.getResultSet().getQueryView();
        }

        // Returns null; like getLastChild, getParent and the descendant getters, this element
        // exposes no hierarchy links.
        public IRsAxisTupleElementMx getFirstChild()
        {
            return null;
        }

        public IRsAxisTupleElementMx getLastChild()
        {
            return null;
        }

        // The parent tuple serves as the first tuple, while getLastTuple returns null.
        public IRsAxisTupleMx getFirstTuple()
        {
            return m_parentTuple;
        }

        public IRsAxisTupleElementMx getParent()
        {
            return null;
        }

        public IRsAxisTupleElementMx getPreviousObjectElement()
        {
            return null;
        }

        public IRsAxisTupleMx getLastTuple()
        {
            return null;
        }

        public IRsAxisTupleElementMx getLastDescendant()
        {
            return null;
        }

        public IQvCharacteristicInternal getCharacteristic()
        {
            return m_characteristic;
        }

        // The selector is the result set's selector, typed as a query view.
        [LineNumberTable(216)]
        public IQueryView getSelector()
        {
            return m_parentTuple.getResultSet().getSelector();
        }

        public IRsAxisTupleElementMx getFirstDescendant()
        {
            return null;
        }

        public IRsAxisTupleMx getDetailCandidateTuple()
        {
            return null;
        }

        // Builds the two shared drill state collections once. Because they are unmodifiable views,
        // any attempt by a caller to add or remove fails with UnsupportedOperationException.
        [LineNumberTable(new byte[] { 2, 103, 108, 107, 103, 108, 108, 107 })]
        static RsAxisTupleElementMx()
        {
            ArrayList arrayList = new ArrayList(1);
            arrayList.add(DrillState.LEAF);
            RsAxisTupleElementMx.DRILL_STATE_LEAF = Collections.unmodifiableCollection(arrayList);
            ArrayList arrayList2 = new ArrayList(2);
            arrayList2.add(DrillState.EXPANDED);
            arrayList2.add(DrillState.COLLAPSED);
            RsAxisTupleElementMx.DRILL_STATE_EXPAND_COLLAPSE = Collections.unmodifiableCollection(arrayList2);
        }

        // Delegates to the parent tuple, so it fails after destroy has cleared the parent.
        [LineNumberTable(221)]
        public IResultSet getResultSet()
        {
            return m_parentTuple.getResultSet();
        }

        public IRsAxisTupleMx getParentTuple()
        {
            return m_parentTuple;
        }

        public int getDisplayLevel()
        {
            return m_displayLevel;
        }

        // Stored as given with no range check; the next prepareCursorChange or
        // notifyAxisCursorChange resets it to 0.
        public void setDisplayLevel(int displayLevel)
        {
            m_displayLevel = displayLevel;
        }

        // Records the state directly without queueing a drill operation; setDrillState compares
        // requests against this value.
        public void setInitialDrillState(DrillState drillState)
        {
            m_drillState = drillState;
        }

        // Requests expansion to the given level; positive levels are queued even when the element
        // is already EXPANDED.
        [LineNumberTable(new byte[] { 160, 146, 108 })]
        public void drillToLevel(int level)
        {
            setDrillState(DrillState.EXPANDED, level);
        }

        // Drill-state change with level 0, so a request equal to the stored state is ignored.
        [LineNumberTable(new byte[] { 160, 151, 104 })]
        public void setDrillState(DrillState drillState)
        {
            setDrillState(drillState, 0);
        }

        // Default and focus drilling are not offered here: these three methods throw
        // UnsupportedOperationException, and the matching supports methods return false.
        [LineNumberTable(304)]
        public void applyDefaultDrillDown()
        {
            throw new UnsupportedOperationException();
        }

        [LineNumberTable(309)]
        public void focusDrillDown()
        {
            throw new UnsupportedOperationException();
        }

        [LineNumberTable(314)]
        public void focusDrillUp()
        {
            throw new UnsupportedOperationException();
        }

        public bool supportsFocusDrillDown()
        {
            return false;
        }

        public bool supportsFocusDrillUp()
        {
            return false;
        }

        public bool supportsDefaultDrillDown()
        {
            return false;
        }

        // Chooses the allowed drill states from the exposed characteristic member, so
        // notifyAxisCursorChange must have run first. A node in a hierarchy with a break for
        // result set access gets LEAF only, a node without it gets EXPANDED and COLLAPSED, and any
        // non-node member gets LEAF.
        [LineNumberTable(new byte[] { 160, 220, 103, 135, 107, 117, 166, 166 })]
        [SignatureAttribute("()Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Hierarchy$DrillState;>;")]
        public Collection getSupportedDrillStates()
        {
            IQvCharacteristicMember characteristicMember = getCharacteristicMember();
            MemberType type = characteristicMember.getType();
            if (type.isNode())
            {
                // The node's hierarchy decides whether expand and collapse are offered at all.
                if (characteristicMember.getNode().getHierarchy().hasBreakHierarchyForResultSetAccess())
                {
                    return RsAxisTupleElementMx.DRILL_STATE_LEAF;
                }
                return RsAxisTupleElementMx.DRILL_STATE_EXPAND_COLLAPSE;
            }
            else
            {
                return RsAxisTupleElementMx.DRILL_STATE_LEAF;
            }
        }

        // Stores the flag read by isElementSameAsPrevious; the round trip through an int leaves
        // the value unchanged.
        public void setIsSameAsPrevious(bool isSameAsPrevious)
        {
            m_isSameAsPrevious = (isSameAsPrevious ? 1 : 0) != 0;
        }

        // This element has no next object: hasNextObject returns false and nextObject returns
        // null.
        public bool hasNextObject()
        {
            return false;
        }

        public IQvCharacteristic nextObject()
        {
            return null;
        }

        // The public forms of child and next-object-root access throw
        // UnsupportedOperationException, while the Ext forms return null.
        [SignatureAttribute("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
        [LineNumberTable(433)]
        public Iterator getChildren()
        {
            throw new UnsupportedOperationException();
        }

        [SignatureAttribute("()Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/model/resultset/cursor/consumer/IRsAxisTupleElementMx;>;")]
        public Iterator getChildrenExt()
        {
            return null;
        }

        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
        [LineNumberTable(443)]
        public List getChildrenList()
        {
            throw new UnsupportedOperationException();
        }

        [SignatureAttribute("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
        [LineNumberTable(472)]
        public Iterator getNextObjectRoots()
        {
            throw new UnsupportedOperationException();
        }

        [SignatureAttribute("()Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/model/resultset/cursor/consumer/IRsAxisTupleElementMx;>;")]
        public Iterator getNextObjectRootsExt()
        {
            return null;
        }

        [LineNumberTable(482)]
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
        public List getNextObjectRootsList()
        {
            throw new UnsupportedOperationException();
        }

        // Reports no children, matching the null child getters.
        public bool hasChildren()
        {
            return false;
        }

        // Documents, invalid-value messages and data entry are not offered: the getters return
        // null and the has, is, set and validate methods return false.
        public IBIResourceList getDocuments()
        {
            return null;
        }

        public bool hasDocuments()
        {
            return false;
        }

        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
        public List getInvalidValueMessages()
        {
            return null;
        }

        public bool hasInvalidValue()
        {
            return false;
        }

        public bool hasNewValue()
        {
            return false;
        }

        public bool isDataEntryEnabled()
        {
            return false;
        }

        public string getInputString()
        {
            return null;
        }

        public bool hasInputString()
        {
            return false;
        }

        // Input is rejected without being stored, and false is returned.
        public bool setInputString(string @string)
        {
            return false;
        }

        public bool setInputString(string @string, bool isStrictEarlyCorrection)
        {
            return false;
        }

        public bool supportsStringInput()
        {
            return false;
        }

        public bool validateInputString(string @string)
        {
            return false;
        }

        // Returns null rather than an intersection type for any selection.
        public Selection.IntersectionType containedInSelection(ISelection selection)
        {
            return null;
        }

        // Ignores the given member; the exposed member changes only through
        // notifyAxisCursorChange.
        public void setCharacteristicMember(IQvCharacteristicMember member)
        {
        }

        public void updateCharacteristicMember(IQvCharacteristicMember member)
        {
        }

        public IQvDataCell getSortingDataCell()
        {
            return null;
        }

        // Returns the flag set by setSupportsSortByValue, false until then; getSortingDataCell
        // still returns null.
        public bool supportsSortByValue()
        {
            return m_supportsSortByValue;
        }

        public void setSupportsSortByValue(bool supportsSortByValue)
        {
            m_supportsSortByValue = (supportsSortByValue ? 1 : 0) != 0;
        }

        public void resetValueCheck()
        {
        }

        // RRI sending is not offered: receivers and results are null, and every check returns
        // false.
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
        public List getRRIReceivers()
        {
            return null;
        }

        public bool isGenericRRISender()
        {
            return false;
        }

        public bool isRRISender()
        {
            return false;
        }

        public IResult processGenericRRI()
        {
            return null;
        }

        public bool subComponentsHaveDifferentRRIReceivers()
        {
            return false;
        }

        // Not a perma object; getPermaObject returns null.
        public bool isPermaObject()
        {
            return false;
        }

        public IRsAxisTupleElement getPermaObject()
        {
            return null;
        }

        // The axis comes from the parent tuple cast to IRsAxisTupleBase.
        [LineNumberTable(644)]
        public IRsAxis getAxis()
        {
            return ((IRsAxisTupleBase)m_parentTuple).getAxis();
        }

        // Collects the exposed members of elements 0 through this element's index, itself
        // included, into a new list and returns its iterator. For example, the element at index 2
        // yields the members of elements 0, 1 and 2 in that order. Each member is read at call
        // time, so an element whose member is still null adds a null entry.
        [LineNumberTable(new byte[] { 162, 23, 134, 103, 114, 8, 237, 69 })]
        [SignatureAttribute("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
        public Iterator getOuterCharacteristicMembers()
        {
            ArrayList arrayList = new ArrayList();
            for (int i = 0; i <= getIndex(); i++)
            {
                IQvCharacteristicMember characteristicMember = ((IRsAxisTupleMx)((IRsAxisTupleMx)m_parentTuple)).getElement(i).getCharacteristicMember();
                arrayList.add(characteristicMember);
            }
            return arrayList.iterator();
        }

        // Formats as name(text); for example, name "A" with text "B" gives "A(B)". It needs an
        // exposed member, so it fails before the first cursor notification.
        [LineNumberTable(661)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return new StringBuilder(java.lang.String.valueOf((object)getCharacteristicMember().getName())).append("(").append(getCharacteristicMember().getText()).append(")").ToString();
        }

        // Drill-path navigation is not offered: this throws, and supportsDrillToNextDrillPathLevel
        // returns false.
        [LineNumberTable(666)]
        public void drillToNextDrillPathLevel(bool keepOnAxis)
        {
            throw new UnsupportedOperationException();
        }

        public bool supportsDrillToNextDrillPathLevel()
        {
            return false;
        }

        // The delete flag is ignored, and isDeleteData always returns false.
        public void setDeleteData(bool deleteData)
        {
        }

        public bool isDeleteData()
        {
            return false;
        }

        // Public forwarder typed as IQueryView that returns getQueryView; the explicit IRsContext
        // and IQvContext implementations call it.
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [NameSig("getQueryView", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public IQueryView __n40fb72fefdee8020586f395e()
        {
            return this.getQueryView();
        }

        // Each forwarder from here on calls the matching public method and returns its result
        // under the base interface's return type; the explicit IRsAxisTupleElement implementations
        // route through them.
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [NameSig("getFirstChild", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public IRsAxisTupleElement __n9524a422d547f835bd04b079()
        {
            return this.getFirstChild();
        }

        [NameSig("getLastChild", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public IRsAxisTupleElement __n51fbc5ad643fc45c074f1954()
        {
            return this.getLastChild();
        }

        [NameSig("getFirstTuple", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public IRsAxisTuple __n80c1bb92f4aae7657211d21d()
        {
            return this.getFirstTuple();
        }

        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public IRsAxisTupleElement __nc97262c1fea81f9005de3606()
        {
            return this.getParent();
        }

        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [NameSig("getPreviousObjectElement", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
        public IRsAxisTupleElement __nffe6e864549d625d176da821()
        {
            return this.getPreviousObjectElement();
        }

        [NameSig("getLastTuple", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public IRsAxisTuple __n67b65755d2a141554daec24a()
        {
            return this.getLastTuple();
        }

        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [NameSig("getLastDescendant", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public IRsAxisTupleElement __nda49013e0ad691dde792a8a4()
        {
            return this.getLastDescendant();
        }

        [NameSig("getCharacteristic", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        public IQvCharacteristic __n1d275685effbbb7fb822d93e()
        {
            return this.getCharacteristic();
        }

        // Forwarder typed as ISelector; the explicit IContext.getSelector calls it.
        [NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        public ISelector __ndb273c5063fb5e91609ed8f4()
        {
            return this.getSelector();
        }

        [NameSig("getFirstDescendant", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        public IRsAxisTupleElement __n62a9d68fa994e84cd975ed26()
        {
            return this.getFirstDescendant();
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
        [NameSig("getDetailCandidateTuple", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
        public IRsAxisTuple __nd33fffc0c6b577fbaa56657d()
        {
            return this.getDetailCandidateTuple();
        }

        // The explicit interface implementations call the forwarders above, so interface callers
        // get the same result as the public methods.
        [HideFromJava]
        IQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getCharacteristic()
        {
            return this.__n1d275685effbbb7fb822d93e();
        }

        [HideFromJava]
        IRsAxisTuple dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getFirstTuple()
        {
            return this.__n80c1bb92f4aae7657211d21d();
        }

        [HideFromJava]
        IRsAxisTuple dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getLastTuple()
        {
            return this.__n67b65755d2a141554daec24a();
        }

        [HideFromJava]
        IRsAxisTuple dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getDetailCandidateTuple()
        {
            return this.__nd33fffc0c6b577fbaa56657d();
        }

        [HideFromJava]
        IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getParent()
        {
            return this.__nc97262c1fea81f9005de3606();
        }

        [HideFromJava]
        IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getFirstChild()
        {
            return this.__n9524a422d547f835bd04b079();
        }

        [HideFromJava]
        IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getLastChild()
        {
            return this.__n51fbc5ad643fc45c074f1954();
        }

        [HideFromJava]
        IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getPreviousObjectElement()
        {
            return this.__nffe6e864549d625d176da821();
        }

        [HideFromJava]
        IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getFirstDescendant()
        {
            return this.__n62a9d68fa994e84cd975ed26();
        }

        [HideFromJava]
        IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getLastDescendant()
        {
            return this.__nda49013e0ad691dde792a8a4();
        }

        [HideFromJava]
        IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getQueryView()
        {
            return this.__n40fb72fefdee8020586f395e();
        }

        [HideFromJava]
        IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
        {
            return this.__n40fb72fefdee8020586f395e();
        }

        // Through IContext, the selector reaches getSelector by way of its forwarder.
        [HideFromJava]
        ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
        {
            return this.__ndb273c5063fb5e91609ed8f4();
        }
    }
}
