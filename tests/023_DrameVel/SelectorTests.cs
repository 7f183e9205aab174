/*
 * Opens a query for each test, builds the selector model of one of its dimensions as the member
 * selector does, puts it into a CnSelectorHierarchyControl and reads the root nodes of the
 * MultiColumnTreeView found inside that control. The filter tests check how the nodes and the
 * model's check states come out for several values and for a single value, where whether the
 * dimension has one member or several decides whether a member is put into the filter. The last
 * test uses no query: it registers an expand command on a command processor and records what a
 * tree sends through it when a node is expanded and collapsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.selector;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using Xunit;

namespace Program.Tests.BiControls
{
    /// <summary>
    /// The member selector's tree of a dimension's members, over the selector model that the
    /// member selector builds from the dimension's selection context, and how it shows the
    /// selection for a filter of several values and of a single value.
    /// </summary>
    public class SelectorTests
    {
        /// <summary>
        /// Adds no members; the expand test takes its MainCommandProcessor from this manager.
        /// </summary>
        private sealed class CommandManager : CoCommandManager
        {
        }

        /// <summary>
        /// The tree's expand command, without the framework-wide DisableAll event, whose WPF weak
        /// event manager does not load under Mono.
        /// </summary>
        [Serializable]
        private sealed class NodeExpanded : CnMultiColumnTreeView.CommandNodeExpanded
        {
            /// <summary>
            /// Only hands the processor to the base command.
            /// </summary>
            public NodeExpanded(CoCommandProcessor processor) : base(processor)
            {
            }

            /// <summary>
            /// Sets the three properties directly and does not call the base Init.
            /// </summary>
            protected override void Init(string name, int iconId, string text)
            {
                Name = name;
                Text = text;
                IconId = iconId;
            }

            /// <summary>
            /// Leaves out the base Dispose call.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
            }
        }

        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test opens its own
        /// query.
        /// </summary>
        private readonly CrQueryView _query = ControlsSession.OpenQuery();

        /// <summary>
        /// The selector model of a dimension, set up as the member selector sets it up.
        /// </summary>
        private ICrSelectorCharacteristic SelectorOf(string dimension, bool singleValue)
        {
            // The cast throws InvalidCastException if the wrapper of the named characteristic is
            // not an ICrCharacteristic; the context supplies both the characteristic and its
            // component list for the factory.
            var context = new CrSelectorContextCharacteristic((ICrCharacteristic)_query.GetBicsWrapper(_query.QueryView.getCharacteristic(dimension)));
            ICrSelectorCharacteristic characteristic = CrSelectorModelFactory.CreateSelectorCharacteristic(context.Characteristic, context.ComponentList);
            // Set before InitSorting, so sorting is set up on a model that already knows its
            // selection mode.
            characteristic.SingleValueSelection = singleValue;
            characteristic.InitSorting();
            return characteristic;
        }

        /// <summary>
        /// Returns only the top level of the tree; children of a hierarchy are not included.
        /// </summary>
        private static TreeNodeAdv[] Nodes(CnSelectorHierarchyControl selector) =>
            FindTree(selector).Root.Nodes.Cast<TreeNodeAdv>().ToArray();

        /// <summary>
        /// Depth-first search that returns the first tree in control order, or null when there is
        /// none, in which case Nodes throws NullReferenceException.
        /// </summary>
        private static MultiColumnTreeView FindTree(Control control)
        {
            foreach (Control child in control.Controls)
            {
                // The child itself is tested before its own children are searched.
                MultiColumnTreeView tree = child as MultiColumnTreeView ?? FindTree(child);
                if (tree != null)
                {
                    return tree;
                }
            }
            return null;
        }

        [Fact]
        public void WhileTheFilterIsEmptyEveryMemberIsShownCheckedBelowSelectAll()
        {
            var selector = new CnSelectorHierarchyControl { Characteristic = SelectorOf("Region", false) };

            TreeNodeAdv[] nodes = Nodes(selector);
            // The first node carries no member in its Tag; it is the select-all entry, so six
            // nodes stand for five members.
            Assert.Null(nodes[0].Tag);
            // The expected order is alphabetical.
            Assert.Equal(new[] { "Centre", "East", "North", "South", "West" }, nodes.Skip(1).Select(n => n.Text).ToArray());
            Assert.All(nodes.Skip(1), n =>
            {
                Assert.IsAssignableFrom<ICrSelectorMember>(n.Tag);
                Assert.True(n.ShowCheckBox);
                Assert.True(n.Checked);
            });
        }

        [Fact]
        public void ForASingleValueTheMembersGetOptionButtonsAndNoneStartsSelected()
        {
            ICrSelectorCharacteristic region = SelectorOf("Region", true);
            // Both flags are set in the initializer, before the model is assigned on the next
            // line.
            var selector = new CnSelectorHierarchyControl { SingleValueSelection = true, SelectSingleExistingMemberForSingleValueSelection = true };
            selector.Characteristic = region;

            TreeNodeAdv[] nodes = Nodes(selector);
            // Five nodes for the same five members: with a single value there is no select-all
            // node.
            Assert.Equal(5, nodes.Length);
            Assert.All(nodes, n =>
            {
                Assert.True(n.ShowOptionButton);
                Assert.False(n.ShowCheckBox);
                Assert.False(n.Optioned || n.Checked);
            });
            // With no member chosen, every member of the model is Eliminated and the component
            // list stays empty.
            Assert.All(region.GetMemberList(), m => Assert.Equal(CrSelectorCheckState.Eliminated, m.CheckState));
            Assert.True(region.ComponentListEmpty);
        }

        [Fact]
        public void ForASingleValueTheOnlyMemberOfADimensionIsPutIntoTheFilter()
        {
            ICrSelectorCharacteristic currency = SelectorOf("Currency", true);
            var selector = new CnSelectorHierarchyControl { SingleValueSelection = true, SelectSingleExistingMemberForSingleValueSelection = true };
            selector.Characteristic = currency;

            // Currency has only EUR, so, unlike Region, the one member ends up in the filter and
            // is Checked.
            Assert.False(currency.ComponentListEmpty);
            Assert.False(currency.EmptySelection);
            Assert.Equal(1, currency.ComponentList.size());
            Assert.Equal(CrSelectorCheckState.Checked, Assert.Single(currency.GetMemberList()).CheckState);
            Assert.Equal("EUR", Assert.Single(Nodes(selector)).Text);
        }

        [Fact]
        public void ANodeExpandedAndCollapsedInTheTreeIsRecordedWithItsPathForReplay()
        {
            // The command is added before EndInit, and the handler is attached afterwards, so only
            // commands the tree sends are recorded.
            var processor = new CommandManager().MainCommandProcessor;
            processor.AddCommand(new NodeExpanded(processor));
            processor.EndInit();
            var recorded = new List<CnMultiColumnTreeView.CommandNodeExpanded>();
            // The cast throws if any other kind of command finishes on this processor.
            processor.ProcessingFinished += (sender, e) => recorded.Add((CnMultiColumnTreeView.CommandNodeExpanded)e.Command);
            var tree = new CnMultiColumnTreeView { Name = "Members", ControlCommandProcessor = processor };
            var region = new TreeNodeAdv("Region");
            region.Nodes.Add(new TreeNodeAdv("North"));
            // The node is put into the tree before it is toggled, so the tree is the one that
            // reports the change.
            tree.Nodes.Add(region);

            region.Expanded = true;
            region.Expanded = false;

            // One record per change, in order: expanding gives true and collapsing gives false.
            Assert.Equal(new[] { true, false }, recorded.Select(c => c.NodeIsExpanded).ToArray());
            Assert.All(recorded, c =>
            {
                Assert.Equal("Region", c.ExpandedNode);
                Assert.Equal("Members", c.SenderName);
            });
        }
    }
}
