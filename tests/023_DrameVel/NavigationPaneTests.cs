/*
 * Tests the navigation pane's tree of available dimensions over the CSV query that
 * ControlsSession.OpenQuery builds, and one drag check of the drag pane. Each test creates a
 * DataSourceTree, calls Redraw to build the nodes, and only then finds them through Node and
 * Children. A node's Tag holds what the node stands for: a member, a CnLoading placeholder or a
 * CnQvMoreValuesAvailable marker. The drop and selection tests also hand the tree, or the drag
 * pane, a command processor whose EndInit has run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.DragDropPane;
using dramevel.ip.bi.pioneer.controls.NavigationPane;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.views;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace Program.Tests.BiControls
{
    /// <summary>
    /// The navigation pane's tree of a query (measures, then the dimensions with their members):
    /// how it is built, expanded, selected in and dropped onto.
    /// </summary>
    public class NavigationPaneTests
    {
        /// <summary>
        /// The tree of available dimensions of the navigation pane, set up as the pane sets it up,
        /// with its drop check open to the test.
        /// </summary>
        private sealed class DataSourceTree : CnQvTreeControl
        {
            /// <summary>
            /// Sets the tree up as the pane's available-dimensions tree; the drop test relies on
            /// this ID to tell a drag from the tree itself apart from a drag from an axis.
            /// </summary>
            public DataSourceTree(CrQueryView query)
            {
                ID = CnNavigationPane.AVAILABLES;
                BicsFactory = CrSession.Instance.BicsFactory;
                MaQueryView = query;
                QueryView = query.QueryView;
            }

            /// <summary>
            /// Exposes the protected drop calculation so a test can pass in a CoPasteInfo directly.
            /// </summary>
            public DragDropEffects DropEffects(CoPasteInfo pasteInfo) => CalculateDragDropEffects(pasteInfo);
        }

        /// <summary>
        /// Gives a test a MainCommandProcessor of its own.
        /// </summary>
        private sealed class CommandManager : CoCommandManager
        {
        }

        /// <summary>
        /// The sheet under the drag pane: every point lies in one cell, whose view is the test's.
        /// </summary>
        public sealed class Sheet
        {
            /// <summary>
            /// Wrapped as an ICrSheetMetadataProvider; whatever point is asked, it answers with one
            /// 20 by 10 cell and this view.
            /// </summary>
            public ICoSelectable View;
            public Rectangle CellBorderAt(int x, int y) => new Rectangle(0, 0, 20, 10);
            public ICoSelectable ViewAt(int x, int y) => View;
        }

        /// <summary>
        /// xUnit creates a new instance for each test, so each test sets up a fresh session and
        /// query, replacing the global session.
        /// </summary>
        private readonly CrQueryView _query = ControlsSession.OpenQuery();

        /// <summary>
        /// Single fails the test when no node, or more than one, carries the text.
        /// </summary>
        private static TreeNodeAdv Node(DataSourceTree tree, string text) =>
            tree.Tree.Root.Nodes.Cast<TreeNodeAdv>().Single(n => n.Text == text);

        private static List<TreeNodeAdv> Children(TreeNodeAdv node) => node.Nodes.Cast<TreeNodeAdv>().ToList();

        [Fact]
        public void TheTreeShowsTheMeasuresFirstThenTheDimensionsSortedByTextWithTheirMembers()
        {
            var tree = new DataSourceTree(_query);
            tree.Redraw();

            string[] texts = tree.Tree.Root.Nodes.Cast<TreeNodeAdv>().Select(n => n.Text).ToArray();
            Assert.Equal("Measures", texts[0]);
            // Everything after Measures must already be in current-culture order.
            Assert.Equal(texts.Skip(1).OrderBy(t => t, StringComparer.CurrentCulture), texts.Skip(1));
            Assert.Contains("Product", texts);
            Assert.Equal("Revenue", Assert.Single(Children(Node(tree, "Measures"))).Text);
            // The CSV has six Region values with North twice, so five distinct members appear,
            // sorted.
            Assert.Equal(new[] { "Centre", "East", "North", "South", "West" }, Children(Node(tree, "Region")).Select(n => n.Text).ToArray());
            Assert.All(Children(Node(tree, "Region")), m => Assert.IsAssignableFrom<IQvCharacteristicMember>(m.Tag));
            // A finished Redraw clears the flag.
            Assert.False(tree.RedrawNecessary);
        }

        [Fact]
        public void WithALimitADimensionShowsThatManyMembersAndAMoreValuesNodeOnlyWhenThereAreMore()
        {
            // With a limit of 3 on five members, the tree shows three members plus one more-values
            // node, four children in all.
            var tree = new DataSourceTree(_query) { ValuesFetchedLimited = true, LimitValuesFetched = 3 };
            tree.Redraw();

            List<TreeNodeAdv> limited = Children(Node(tree, "Region"));
            Assert.Equal(4, limited.Count);
            Assert.All(limited.Take(3), m => Assert.IsAssignableFrom<IQvCharacteristicMember>(m.Tag));
            Assert.IsType<CnQvMoreValuesAvailable>(limited[3].Tag);

            // A limit equal to the member count of 5 leaves nothing more to fetch, so no marker
            // node is added.
            tree.LimitValuesFetched = 5;
            tree.Redraw();
            List<TreeNodeAdv> all = Children(Node(tree, "Region"));
            Assert.Equal(5, all.Count);
            Assert.DoesNotContain(all, m => m.Tag is CnQvMoreValuesAvailable);
        }

        [Fact]
        public void LoadedOnDemandADimensionHoldsAPlaceholderUntilItIsFirstExpanded()
        {
            var tree = new DataSourceTree(_query) { LoadOnDemand = true };
            tree.Redraw();
            TreeNodeAdv dimension = Node(tree, "Region");
            // Until expansion, the dimension holds the shared CnLoading instance as its single
            // child.
            Assert.Same(CnLoading.Instance, Assert.Single(Children(dimension)).Tag);

            // Expanding replaces the placeholder with the five members.
            dimension.Expanded = true;
            Assert.Equal(5, dimension.Nodes.Count);
            Assert.DoesNotContain(Children(dimension), n => n.Tag is CnLoading);

            // Expanding again loads nothing twice.
            dimension.Expanded = false;
            // A second expansion must not add the members again; the count stays 5.
            dimension.Expanded = true;
            Assert.Equal(5, dimension.Nodes.Count);
        }

        [Fact]
        public void ANodeExpandedByTheUserIsExpandedAgainAfterARedrawAndACollapsedOneIsNot()
        {
            var tree = new DataSourceTree(_query);
            tree.Redraw();
            Node(tree, "Region").Expanded = true;

            // Redraw rebuilds the nodes, so each assertion looks the node up again instead of
            // reusing the old one.
            tree.Redraw();
            Assert.True(Node(tree, "Region").Expanded);
            Assert.False(Node(tree, "Product").Expanded);

            Node(tree, "Region").Expanded = false;
            tree.Redraw();
            Assert.False(Node(tree, "Region").Expanded);
        }

        [Fact]
        public void AMixedSelectionKeepsOnlyTheNodesOfTheFirstNodesKind()
        {
            var processor = new CommandManager().MainCommandProcessor;
            // The processor is ended before the tree uses it.
            processor.EndInit();
            var tree = new DataSourceTree(_query) { CommandProcessor = processor };
            tree.Redraw();
            TreeNodeAdv first = Node(tree, "Product");
            TreeNodeAdv member = Children(Node(tree, "Region"))[0];
            TreeNodeAdv second = Node(tree, "Revenue");

            tree.SelectedNodesAdd(first);
            tree.SelectedNodesAdd(member);
            tree.SelectedNodesAdd(second);
            // Product comes first, so the Region member is dropped from the selection and Product
            // and Revenue stay, in the order they were added.
            tree.OnAfterSelect(tree.Tree, EventArgs.Empty);

            Assert.Equal(new[] { first, second }, tree.Tree.SelectedNodes.Cast<TreeNodeAdv>().ToArray());
            // The command context holds one view of the pane for each node left.
            Assert.Equal(new[] { "Product", "Revenue" }, processor.CommandContext.Views.Select(v => ((CrQvCharacteristic)v.ModelObject).Characteristic.getText()).ToArray());
        }

        [Fact]
        public void ADimensionDraggedFromAnAxisMayBeDroppedOnTheTreeButNotOneDraggedFromTheTreeItself()
        {
            var tree = new DataSourceTree(_query);
            tree.Redraw();
            // GetBicsWrapper turns the node's tag into the model's dimension, which the paste info
            // carries as the dragged object.
            var dimension = (CrQvCharacteristic)_query.GetBicsWrapper(Node(tree, "Product").Tag);

            // Builds a paste whose source view names the tree the drag came from and whose target
            // is this tree.
            CoPasteInfo FromTree(string sourceTree) => new CoPasteInfo
            {
                SourceContext = new CoCommandContext(new List<ICoSelectable> { new CnNavigationPaneView { Tree = sourceTree, ModelObject = dimension } }),
                TargetContext = new CoCommandContext(new List<ICoSelectable> { new CnNavigationPaneView { Tree = tree.ID } }),
            };

            // From the Columns axis the drop is a move with scrolling; from the tree itself it
            // gives no effect.
            Assert.Equal(DragDropEffects.Move | DragDropEffects.Scroll, tree.DropEffects(FromTree(CnNavigationPane.COLUMNS)));
            Assert.Equal(DragDropEffects.None, tree.DropEffects(FromTree(tree.ID)));
        }

        [Fact]
        public void DraggingOverAViewThatTakesNoPasteRefusesTheDrop()
        {
            var processor = new CommandManager().MainCommandProcessor;
            processor.EndInit();
            var pane = new CnDragDropPane
            {
                CommandProcessor = processor,
                GridMetadataProvider = InterfaceFake<ICrSheetMetadataProvider>.Of(new Sheet { View = new CrView() }),
            };
            // A drag at point 5,5 that allows all effects and starts as Copy; the sheet maps that
            // point to a plain CrView.
            var e = new DragEventArgs(null, 0, 5, 5, DragDropEffects.All, DragDropEffects.Copy);

            pane.OnDragOver(pane.ItemPane, e);

            // OnDragOver overwrites the Copy effect with None.
            Assert.Equal(DragDropEffects.None, e.Effect);
        }
    }
}
