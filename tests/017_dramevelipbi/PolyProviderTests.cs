/*
 * These tests drive the query engine's own provider classes with small private classes that carry
 * only the methods a test needs, handed to InterfaceFake in place of the interface that the code
 * under test expects. A selection must forward state changes from its current root only, and a
 * variable manager service over empty variable lists must pass its checks. A planning cell's
 * revert must restore the original value, and a planned value must keep its row and column when it
 * moves to a new result set. The last two cases check that an excluding EQUAL filter becomes an
 * EQUAL range with its value, and that literals of one value match in a hash set across key
 * presentations.
 */
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
using RangeOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using ComponentType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.factory;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension;
using dramevel.ip.bi.bics.poly.provider.type;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.qv.variables;
using dramevel.ip.bi.bics.poly.provider.rs;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value;
using java.util;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// The query engine's own provider: the selection and its root product, the variables of a
    /// query without any, and planned values of a result set.
    /// </summary>
    public class PolyProviderTests
    {
        private sealed class Listener : java.lang.Object, IEventListener
        {
            public int Heard;
            public void onEvent(IEvent ie) => Heard++;
        }

        /// <summary>
        /// Adds a fresh list to the product's components and returns it so the test can raise
        /// events on it.
        /// </summary>
        private static ModifiableList AddElement(MokuCartesianProduct product)
        {
            var element = new ModifiableList();
            product.getComponents().add(element);
            return element;
        }

        [Fact]
        public void ASelectionPassesOnTheChangesOfItsNewRootOnly()
        {
            // Precedes creating the service description whose session anchor the selection is
            // bound to.
            ApplicationFactory.initializeOfficeLayer();
            IApplicationServiceDescription description = ApplicationFactory.createApplicationServiceDescription();
            var selection = new MokuSelection(((ISessionBoundObject)description).getSessionAnchor(), true);
            MokuCartesianProduct oldRoot = selection.getRootComponent();
            ModifiableList oldElement = AddElement(oldRoot);
            // Created by the selection but not yet its root; setRootComponent below swaps it in
            // for oldRoot.
            MokuCartesianProduct newRoot = selection.createComponent(ComponentType.CARTESIAN_PRODUCT);
            ModifiableList newElement = AddElement(newRoot);
            selection.setRootComponent(newRoot);
            var listener = new Listener();
            // Registered after the swap, so only events raised afterwards are counted.
            selection.registerEventListener(EventTypes.STATE_CHANGED, listener);

            newElement.raiseEvent(EventTypes.STATE_CHANGED);
            Assert.Equal(1, listener.Heard);
            // The count stays at 1: the replaced root no longer forwards its element's changes.
            oldElement.raiseEvent(EventTypes.STATE_CHANGED);
            Assert.Equal(1, listener.Heard);
        }

        private sealed class QueryViewWithoutVariables
        {
            /// <summary>
            /// The manager is built with null and two empty lists, so the query view has no
            /// variables.
            /// </summary>
            public IMokuVariableManager getVariableManager() =>
                MokuVariableManager.newInstance(null, new ArrayList(), new ArrayList(), false);
        }

        [Fact]
        public void TheVariablesOfAQueryWithoutAnyAreChecked()
        {
            var service = new MokuVariableManagerService(InterfaceFake<IMokuQueryView>.Of(new QueryViewWithoutVariables()));
            // With no variables, submitting does not reset the query and checkValues(true)
            // succeeds.
            Assert.False(service.isSubmissionResettingQuery());
            Assert.True(service.checkValues(true));
        }

        private sealed class PlanningCell
        {
            /// <summary>
            /// Holds the cell's planned value; the common object reads and clears it through the
            /// getter and setter, so the test can see what revert does.
            /// </summary>
            public MokuPlannedValue Planned;
            public MokuPlannedValue getPlannedValue() => Planned;
            public void setPlannedValue(MokuPlannedValue value) => Planned = value;
        }

        [Fact]
        public void ARevertedCellGivesItsOriginalValueAgain()
        {
            var cell = new PlanningCell();
            // Trace: planned value 5 and original value 1; getValue gives 5 while the plan is set;
            // after revertValue, hasNewValue is false, getValue gives 1 and the cell's plan is
            // null.
            cell.Planned = new MokuPlannedValue(null, new java.lang.Double(5), false, 0, 0, new ArrayList());
            var common = new MokuRsDataCellPlanningCommon(InterfaceFake<IMokuRsDataCellPlanning>.Of(cell), new java.lang.Double(1), cell.Planned);
            Assert.Equal(5, common.getValue());

            common.revertValue();
            Assert.False(common.hasNewValue());
            Assert.Equal(1, common.getValue());
            Assert.Null(cell.Planned);
        }

        private sealed class ResultSet
        {
            public MokuRsAxis Rows, Columns;
            /// <summary>
            /// Any axis other than ROWS gets Columns.
            /// </summary>
            public MokuRsAxis getAxis(Axis axis) => axis.Equals(Axis.ROWS) ? Rows : Columns;
        }

        private static MokuRsAxis AxisOf(params MokuRsAxisTuple[] tuples) => new MokuRsAxis(Arrays.asList(tuples));

        /// <summary>
        /// A planned value at row 1, column 2 follows its row and column into a new result set
        /// where the row is at 0 and the column at 1. X is the column, Y the row.
        /// </summary>
        [Fact]
        public void APlannedValueFollowsItsRowAndColumnIntoANewResultSet()
        {
            // One element is reused, and the tuples differ by element count (0, 1, 2), so each
            // tuple can be told apart by its members.
            var element = new MokuRsAxisTupleElement(InterfaceFake<IMokuDrillableMember>.Of(new object()));
            MokuRsAxisTuple none = new MokuRsAxisTuple(new ArrayList()),
                one = new MokuRsAxisTuple(Arrays.asList(new object[] { element })),
                two = new MokuRsAxisTuple(Arrays.asList(new object[] { element, element }));
            // In the old result set the row at index 1 is "one" and the column at index 2 is
            // "two".
            var oldRs = new ResultSet { Rows = AxisOf(none, one), Columns = AxisOf(none, one, two) };
            // The new rows hold "one" at 0, and the new columns hold "two" at 1 behind "none".
            var newRs = new ResultSet { Rows = AxisOf(one), Columns = AxisOf(none, two) };
            // The 2 and 1 are X and Y: column 2, row 1 of the old result set.
            var planned = new MokuPlannedValue(InterfaceFake<IMokuResultSet>.Of(oldRs), new java.lang.Double(5), false, 2, 1, new ArrayList());

            // Trace: the old row "one" is found at index 0 and the old column "two" at index 1,
            // giving X 1 and Y 0.
            MokuPlannedValue moved = planned.newUpdate(InterfaceFake<IMokuResultSet>.Of(newRs));
            Assert.Equal(1, moved.getX());
            Assert.Equal(0, moved.getY());
        }

        /// <summary>
        /// Key presentation passed to the component factory in the filter test.
        /// </summary>
        private static readonly MokuPresentation KeyPresentation = new MokuPresentation("KEY", MokuPresentationType.KEY);

        /// <summary>A dimension of string members on a query view without string ranges.</summary>
        private sealed class Dimension
        {
            /// <summary>
            /// Proxy is the interface view of this object; Equals accepts the proxy so comparisons
            /// made through it match, and the constant hash keeps that consistent.
            /// </summary>
            public readonly IMokuDimension Proxy;
            public Dimension() => Proxy = InterfaceFake<IMokuDimension>.Of(this);
            public override bool Equals(object other) => ReferenceEquals(other, Proxy);
            public override int GetHashCode() => 1;
            /// <summary>
            /// Each getter wraps this same object, so one instance answers as dimension, query view
            /// and both capability sets.
            /// </summary>
            public IMokuQueryView getQueryView() => InterfaceFake<IMokuQueryView>.Of(this);
            public IPolyCapabilitiesStatic getStaticCapabilities() => InterfaceFake<IPolyCapabilitiesStatic>.Of(this);
            public IPolyCapabilitiesStaticSelection getSelectionCapabilities() => InterfaceFake<IPolyCapabilitiesStaticSelection>.Of(this);
            public bool supportsStringRangeSelection() => false;
            public ValueType getMemberValueType() => ValueType.STRING;
            public ISessionAnchor getSessionAnchor()
            {
                // Each call initializes the office layer and takes the anchor of a fresh service
                // description.
                ApplicationFactory.initializeOfficeLayer();
                return ((ISessionBoundObject)ApplicationFactory.createApplicationServiceDescription()).getSessionAnchor();
            }
        }

        [Fact]
        public void AnExcludingEqualFilterExcludesItsValue()
        {
            // Value "A", operator EQUAL and exclude flag true; the result is expected to be a
            // MokuRange whose low member is named "A".
            IMokuComponent component = MokuComponentFactory.INSTANCE.newComponent(new Dimension().Proxy, "A", null, null, null, PolyFilterCompareOperator.EQUAL, true, KeyPresentation);
            Assert.True(component.isExclude());
            Assert.Equal(RangeOperator.EQUAL, ((MokuRange)component).getOperator());
            Assert.Equal("A", ((MokuRange)component).getLow().getName());
        }

        [Fact]
        public void LiteralsOfOneValueInDifferentKeyPresentationsFindEachOtherInAHashSet()
        {
            IMokuDimension dimension = new Dimension().Proxy;
            // Both literals carry "A", one as KEY and one as DISPLAY_KEY; the set lookup succeeds
            // only if their hash codes and equality agree.
            IMokuDimensionMemberLiteral key = MokuDimensionMemberLiteralUpgradeable.newInstance(dimension, null);
            key.setValue(Presentation.KEY, "A");
            IMokuDimensionMemberLiteral displayKey = MokuDimensionMemberLiteralUpgradeable.newInstance(dimension, null);
            displayKey.setValue(Presentation.DISPLAY_KEY, "A");
            // java.util.HashSet, which finds entries through hashCode and equals.
            var set = new HashSet();
            set.add(key);

            Assert.True(set.contains(displayKey));
        }
    }
}
