using System;
using System.Collections;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.@base.application.@base;

using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
	/// <summary>
	/// Compares two tree nodes. Returns a negative value if x precedes y; returns 0 if x and y have the
	/// same position in the sorting order; returns a positive value if x comes after y. Sorting results in
	/// x and y: the nodes are displayed at top level and reflect the predefined members order of the consumer; then
	/// the positions defined in the NavPaneTreeView are considered, i.e. nodes beyond the consumer's predefined members
	/// order are displayed in the GUI's tree view sorting order.
	/// </summary>
	internal class PredefinedMembersOrderComparer : IComparer
	{
		#region Variables, Constructors and Destructor

		/// <summary>The unmodifiable list of the consumer's predefined members order.</summary>
		private IUnmodifiableList predefinedMembersOrder;

		/// <summary>
		/// Initializes a new instance of the PredefinedMembersOrderComparer class.
		/// </summary>
		/// <param name="characteristic">The characteristic to which the members shown in the NavPaneHierarchyTreeView belong to.</param>
		public PredefinedMembersOrderComparer(IQvCharacteristic characteristic)
		{
			// When a hierarchy is assigned and active, its own predefined order governs; otherwise
			// the characteristic's order is used.
			if (characteristic.isHierarchyAssigned() && (characteristic.getHierarchy() != null) && characteristic.getHierarchy().isActive())
			{
				predefinedMembersOrder = characteristic.getHierarchy().getResultSetSorting().getPredefinedMembersOrder();
				return;
			}
			predefinedMembersOrder = characteristic.getResultSetSorting().getPredefinedMembersOrder();
		}

		#endregion

		#region IComparer Members

		/// <summary>
		/// Compares two tree nodes. Returns a negative value if x precedes y; returns 0 if x and y have the
		/// same position in the sorting order; returns a positive value if x comes after y. Sorting results in
		/// x and y: the nodes are displayed at top level and reflect the predefined members order of the consumer; then
		/// the positions defined in the NavPaneTreeView are considered, i.e. nodes beyond the consumer's predefined members
		/// order are displayed in the GUI's tree view sorting order.
		/// </summary>
		/// <param name="x">The tree node.</param>
		/// <param name="y">The tree node.</param>
		/// <returns>A negative value if x precedes y, 0 if x and y have the same position in the sorting order or a positive value if x comes after y.</returns>
		public int Compare(Object x, Object y)
		{
			// Both arguments must be TreeNodeAdv instances; any other type makes the cast throw
			// InvalidCastException.
			TreeNodeAdv node1 = (TreeNodeAdv)x;
			TreeNodeAdv node2 = (TreeNodeAdv)y;
			IQvCharacteristicMember charMember1 = node1.Tag as IQvCharacteristicMember;
			IQvCharacteristicMember charMember2 = node2.Tag as IQvCharacteristicMember;

			// A node whose Tag is not a characteristic member sorts before the other node; two
			// such nodes have the same position.
			if (charMember1 == null)
			{
				return (charMember2 == null) ? 0 : -1;
			}
			if (charMember2 == null)
			{
				return 1;
			}

			// indexOf returns -1 for members outside the predefined order; only such members need
			// the tree-position fallback below.
			int index1 = predefinedMembersOrder.indexOf(charMember1);
			int index2 = predefinedMembersOrder.indexOf(charMember2);

			// Two unordered siblings keep their current sequence under the common parent, e.g.
			// positions 3 and 1 give a positive result.
			if (index1 == -1 && index2 == -1 && node1.Parent == node2.Parent)
			{
				TreeNodeAdvCollection siblings = node1.Parent.Nodes;
				return (siblings.IndexOf(node1).CompareTo(siblings.IndexOf(node2)));
			}

			// Unordered members that are not siblings fall through here; if both are unordered,
			// the final CompareTo yields 0.
			if (index1 == -1 && index2 != -1)
			{
				return 1;
			}
			if (index1 != -1 && index2 == -1)
			{
				return -1;
			}

			// Both members are in the predefined order, so their list positions decide.
			return index1.CompareTo(index2);
		}

		#endregion
	}
}
