/*
 * Drives drag-and-drop for a tab control whose tabs each show a tree of element view models, and
 * handles a few focus and context-menu details. A left press on a tree item records the drag start
 * in _dragDropUtil. MouseMove then starts the drag, but only for an editable profile. The
 * DragEnter and DragOver handlers on tabs and trees work out the allowed effect, draw a marker and
 * start the expander or tab-selector helpers. The Drop handlers call ExecuteDropOperation only
 * when that effect is Move. ClearDragDropInfo resets the lazily created _dragMarker and stops both
 * helpers; the drag handlers share this state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.View.Util;
using DrameVel.Cof.ApplicationBuilder.ViewModel;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ApplicationBuilder.View
{
	internal partial class CofArtefactTabControl
	{
		/// <summary>
		/// Carries the drag start point, the dragged item and its tab view model from the mouse
		/// press through to the drop handlers. Dragged data is stored under the given format name.
		/// </summary>
		private readonly DragDropUtil<CofElementThreeStateViewModel> _dragDropUtil = new DragDropUtil<CofElementThreeStateViewModel>("DragDropCofElementDataName");
		/// <summary>
		/// Started when hovering a collapsed node that has children gives a Copy effect. It is
		/// stopped when the hovered target changes or the drag info is cleared.
		/// </summary>
		private readonly DragDropItemExpander _dragItemExpander = new DragDropItemExpander();
		/// <summary>
		/// Started when hovering a tab header other than the selected one. It is stopped when the
		/// hovered tab changes or the drag info is cleared.
		/// </summary>
		private readonly DragDropTabItemSelector _dragTabItemSelector = new DragDropTabItemSelector();
		/// <summary>
		/// Created on the first draw and removed and set to null by ClearDragDropInfo, so null
		/// means no marker is on the canvas.
		/// </summary>
		private DragDropMarker _dragMarker;

		public CofArtefactTabControl()
		{
			InitializeComponent();
		}

		private ICofArtefactTabControlViewModel ViewModel => DataContext as ICofArtefactTabControlViewModel;
		/// <summary>
		/// Reads through ViewModel without a null check, so it requires the DataContext to
		/// implement ICofArtefactTabControlViewModel.
		/// </summary>
		private Model.Profile CurrentProfile =>ViewModel.Profile.Profile;

		/// <summary>
		/// Hides the menu when none of its items is visible, so an empty menu does not appear.
		/// Every item is cast to MenuItem, so the menu must hold only MenuItem entries.
		/// </summary>
		private void ContextMenu_Opening(object sender, RoutedEventArgs e)
		{
			if (sender is ContextMenu contextMenu)
			{
				var makeContextMenuVisible = false;
				foreach (var item in contextMenu.Items)
				{
					var menuItem = (MenuItem)item;
					if (menuItem.Visibility == Visibility.Visible)
					{
						makeContextMenuVisible = true;
						break;
					}
				}
				if (!makeContextMenuVisible)
				{
					// Visibility is set back to Visible on a later opening that has a visible
					// item, so the menu can show again.
					contextMenu.Visibility = Visibility.Collapsed;
				}
				else
				{
					contextMenu.Visibility = Visibility.Visible;
				}
			}
		}

		/// <summary>
		/// Puts keyboard focus on whichever of the two commands currently applies, so the popup can
		/// be used from the keyboard at once.
		/// </summary>
		private void OnSelectAllPopupOpened(object sender, EventArgs e)
		{
			if (ViewModel.CanShowAll)
			{
				ShowAllButton.Focus();
			}
			else
			{
				HideAllButton.Focus();
			}
		}

		/// <summary>
		/// Escape hands focus back to the button that opened the popup.
		/// </summary>
		private void OnSelectAllPopupKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				ShowAllMainBtn.Focus();
			}
		}

		/// <summary>
		/// Focuses the first Button found among the group entries. The null-conditional call covers
		/// the case where none has been generated yet.
		/// </summary>
		private void OnMoveToGroupPopupOpened(object sender, EventArgs e)
		{
			if (MoveToGroupItemsControl.HasItems)
			{
				var button = WpfVisualTreeHelper.FindChild<Button>(MoveToGroupItemsControl);
				button?.Focus();
			}
		}

		private void OnMoveToGroupPopupPopupKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				MoveToGroupMainBtn.Focus();
			}
		}

		/// <summary>
		/// The press only arms a drag when it lands on a tree item; otherwise any old start point
		/// is cleared so a later MouseMove cannot start a drag. The selected tab view model is
		/// stored with the start point and read back in ExecuteDropOperation.
		/// </summary>
		private void TreeView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			TreeViewItem dragStartTarget = GetTargetTreeViewItem(sender, e.GetPosition);
			var currentTabItemViewModel = MainTabControl.SelectedItem as ICofArtefactTabItemViewModel;
			if (dragStartTarget != null)
			{
				_dragDropUtil.SetDragStartPoint(e, dragStartTarget, currentTabItemViewModel);
			}
			else
			{
				_dragDropUtil.ClearDragStartPoint();
			}
		}

		private void TreeView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			_dragDropUtil.ClearDragStartPoint();
		}

		/// <summary>
		/// A drag starts only while the left button is held, the profile is editable and
		/// _dragDropUtil allows it. Once DoDragDrop returns, the marker and helpers are cleared
		/// whatever the outcome.
		/// </summary>
		private void TreeView_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.LeftButton == MouseButtonState.Pressed && CurrentProfile != null && CurrentProfile.IsEditableProfile && _dragDropUtil.CanStartDragDrop(e))
			{
				if (!(_dragDropUtil.GetDraggedItem() is TreeViewItem draggedItem))
				{
					return;
				}
				_dragDropUtil.DoDragDrop(draggedItem, DragDropEffects.Copy | DragDropEffects.Move);
				ClearDragDropInfo();
			}
		}

		/// <summary>
		/// Over a tab header, a None effect clears any marker left by an earlier position.
		/// </summary>
		private void TabItem_DragEnter(object sender, DragEventArgs e)
		{
			GetTabItemDragDropEffects(sender, e, true, out _, out _);
			if (e.Effects == DragDropEffects.None)
			{
				ClearDragDropInfo();
			}
		}

		private void TabItem_DragOver(object sender, DragEventArgs e)
		{
			GetTabItemDragDropEffects(sender, e, true, out _, out _);
			if (e.Effects == DragDropEffects.None)
			{
				ClearDragDropInfo();
			}
		}

		private void TabItem_DragLeave(object sender, DragEventArgs e)
		{
			ClearDragDropInfo();
		}

		/// <summary>
		/// Over a non-selected tab the effect is Copy, which only drives the tab selector. A drop
		/// runs only when the target is in the selected tab's tree, where the effect can become
		/// Move.
		/// </summary>
		private void TabItem_Drop(object sender, DragEventArgs e)
		{
			GetTabItemDragDropEffects(sender, e, true, out var target, out var targetPosition);
			if (e.Effects == DragDropEffects.Move)
			{
				ExecuteDropOperation(sender, e, target, targetPosition);
			}
		}

		/// <summary>
		/// Tab-level version of GetDragDropEffects. Over the selected tab, or over content with no
		/// header hit, it delegates to the tree logic. Over another tab header it returns Copy and
		/// no insert target, so the hover can switch tabs instead of dropping.
		/// </summary>
		private void GetTabItemDragDropEffects(object sender, DragEventArgs e, bool dragOver,
			out CofElementThreeStateViewModel insertTarget,
			out DragDropTargetPosition targetPosition)
		{
			// Setting None and Handled first means every early return below refuses the drop.
			e.Effects = DragDropEffects.None;
			e.Handled = true;

			// Default behavior
			insertTarget = null;
			targetPosition = DragDropTargetPosition.None;
			try
			{
				// Avoid drag and drop action from external applications
				if (!_dragDropUtil.IsCofElementDataPresent(e))
				{
					return;
				}

				var sourceElement = _dragDropUtil.GetDragDropData(e);

				// Checks data retrieval
				if (sourceElement == null)
				{
					return;
				}

				// isOverTabHeaderPanel is true when the cursor is on the header strip but not on
				// any tab.
				var targetTabItem = GetTargetTabItemViewModel(sender, e.GetPosition, out var isOverTabHeaderPanel);

				// Avoid drag and drop on tab items disposition zones
				if (targetTabItem == null && isOverTabHeaderPanel)
				{
					return;
				}

				var tabControlViewModel = DataContext as ICofArtefactTabControlViewModel;
				if (tabControlViewModel == null)
				{
					throw new NotSupportedException();
				}

				// Over the tab content, no TabItem is hit, so the selected tab becomes the target.
				var target = targetTabItem != null
					? targetTabItem.DataContext as ICofArtefactTabItemViewModel
					: tabControlViewModel.SelectedTabItem;
				if (_dragTabItemSelector.IsStarted && !_dragTabItemSelector.TargetEquals(target))
				{
					_dragTabItemSelector.Stop();
				}

				// Avoid drag and drop on tab items disposition zones
				if (target == null)
				{
					return;
				}
				if (tabControlViewModel.SelectedTabItem == target)
				{
					// The position is computed against the tree view inside MainTabControl,
					// because the event sender here is the tab control.
					var treeView = WpfVisualTreeHelper.FindChild<TreeView>(MainTabControl);
					GetDragDropEffects(treeView, e, dragOver, out insertTarget, out targetPosition);
					return;
				}

				// can't drag and drop on the not selected tab
				if (sourceElement.CofElement.Type == ControlType.FirstColumn || sourceElement.CofElement.Type == ControlType.SecondColumn)
				{
					return;
				}
				// Copy marks this hover as a tab switch request rather than a drop.
				e.Effects = DragDropEffects.Copy;
				if (dragOver)
				{
					DrawDragDropInfo(sender, e, targetTabItem, DragDropMarker.MarkerPosition.Border);
				}

				switch (e.Effects)
				{
					case DragDropEffects.Copy:
						// Repeated hovers over the same tab only move the marker. A new tab
						// restarts the selector with that target.
						if (_dragTabItemSelector.IsStarted && _dragTabItemSelector.TargetEquals(target))
						{
							_dragMarker.UpdateMarkerPosition(MainTabControl, e);
						}
						else
						{
							// Initialization or reinitialization of the TabItem selector
							_dragTabItemSelector.Start(target, tabControlViewModel);
						}
						break;

					default:
						_dragTabItemSelector.Stop();
						break;
				}
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.DragDrop, ex, "An error occurred while trying to get the Drap/Drop effect for the current detination");
				throw;
			}
		}

		/// <summary>
		/// Commits a drop. The model is changed first through MoveTo, and the view model tree is
		/// updated only if MoveTo returns true. The source is removed from its old parent and then
		/// inserted at the new position. Backstage column types are then adjusted, and the moved
		/// element is focused in the tree.
		/// </summary>
		private void ExecuteDropOperation(object sender, DragEventArgs e, CofElementThreeStateViewModel target, DragDropTargetPosition targetPosition)
		{
			try
			{
				var sourceElement = _dragDropUtil.GetDragDropData(e);

				// Checks data retrieval
				if (sourceElement == null)
				{
					return;
				}

				// Checks data consistency
				if (target == null)
				{
					return;
				}
				// Captured before DeleteControl removes the source from its parent, so MoveTo
				// receives the original parent.
				var initialParent = sourceElement.Parent.CofElement;
				Model.Interfaces.ICofElement insertReference;
				Model.Interfaces.ICofElement movedParent;
				bool? insertAfter;
				// Child has no reference sibling, so insertAfter stays null. Before and After use
				// the target as the reference and its parent as the new parent.
				if (targetPosition == DragDropTargetPosition.Child)
				{
					insertReference = null;
					movedParent = target.CofElement;
					insertAfter = null;
				}
				else
				{
					insertReference = target.CofElement;
					movedParent = target.Parent.CofElement;
					insertAfter = targetPosition == DragDropTargetPosition.After;
				}
				if (!sourceElement.CofElement.MoveTo(initialParent, insertReference, movedParent, insertAfter))
				{
					return;
				}

				// Remove the source item at its previous position
				sourceElement.Parent.DeleteControl(sourceElement);

				// Insert the source item at its new position
				if (targetPosition == DragDropTargetPosition.Child)
				{
					// Child is only chosen when the target has no children, so index 0 makes the
					// source its only child.
					target.InsertAt(sourceElement, 0);

					// Expand the target item
					target.IsExpanded = true;
					// Re-runs the custom control property setup against the new parent and root.
					PropertiesPanelViewModel.InitializeCustomControlProperties(sourceElement.CofElement as CofElementBase,
						target.CofElement as CofElementBase, target.RootElement);
				}
				else
				{
					// The index is read after the source was removed. For example, siblings
					// [A,S,B,C] with S dropped After B become [A,B,C]. B is at 1, newIndex is 2,
					// and the result is [A,B,S,C].
					var newIndex = target.FindIndex();
					if (targetPosition == DragDropTargetPosition.After)
					{
						newIndex++;
					}

					target.Parent.InsertAt(sourceElement, newIndex);
					PropertiesPanelViewModel.InitializeCustomControlProperties(sourceElement.CofElement as CofElementBase,
						target.Parent.CofElement as CofElementBase, target.Parent.RootElement);

					// INFO: set the 'FirstColumn'/'SecondColumn' policy for each backstage column nodes
					if (sourceElement.CofElement is BackstageColumn)
					{
						// Dropped at the first position: becomes the first column
						if (newIndex == 0)
						{
							// If there is already a FirstColumn, demote it as 'SecondColumn'
							var firstColumn =
								sourceElement.Parent.Children.FirstOrDefault(c => c.CofElement.Type == ControlType.FirstColumn);
							// With two columns the types swap. Dropping the SecondColumn at index
							// 0 demotes the current FirstColumn, and dropping the FirstColumn
							// elsewhere promotes the current SecondColumn.
							if (firstColumn != null)
							{
								firstColumn.CofElement.Type = ControlType.SecondColumn;
							}

							// Promote the source element as 'FirstColumn'
							sourceElement.CofElement.Type = ControlType.FirstColumn;
						}
						else
						{
							var secondColumn =
								sourceElement.Parent.Children.FirstOrDefault(c => c.CofElement.Type == ControlType.SecondColumn);
							if (secondColumn != null)
							{
								secondColumn.CofElement.Type = ControlType.FirstColumn;
							}

							// Set the source element as 'SecondColumn'
							sourceElement.CofElement.Type = ControlType.SecondColumn;
						}
					}
				}

				// Expand all the previous parents in order to render correctly the new position (to remove focus issue)
				var targetTreeView = sender as TreeView;
				if (targetTreeView == null)
				{
					if (sender is DependencyObject senderAsDependencyObject)
					{
						targetTreeView = WpfVisualTreeHelper.FindChild<TreeView>(senderAsDependencyObject);
					}
				}
				if (targetTreeView != null)
				{
					WpfVisualTreeHelper.FocusElementInTreeView(targetTreeView, sourceElement);
				}

				// Handle Tab item headers drag and drop operation prevents its selection
				var draggedTabItem =
					_dragDropUtil.GetDraggedItemContainerViewModel() as ICofArtefactTabItemViewModel;
				// The drag start tab is compared with the selected tab. When they differ, that
				// tab's selected element is cleared.
				if (draggedTabItem != null && MainTabControl.SelectedItem != draggedTabItem)
				{
					draggedTabItem.SetSelectedElement(null);
				}
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.DragDrop, ex, "An error occurred while trying to execute the Drop operation");
				throw;
			}
		}

		private void TreeView_DragEnter(object sender, DragEventArgs e)
		{
			GetDragDropEffects(sender, e, true, out _, out _);
			if (e.Effects == DragDropEffects.None)
			{
				ClearDragDropInfo();
			}
		}

		/// <summary>
		/// DragLeave is routed, so it also fires while crossing child elements. The marker is
		/// cleared only when no tree item is under the cursor.
		/// </summary>
		private void TreeView_DragLeave(object sender, DragEventArgs e)
		{
			if (GetTargetTreeViewItem(sender, e.GetPosition) == null)
			{
				ClearDragDropInfo();
			}
		}

		private void TreeView_DragOver(object sender, DragEventArgs e)
		{
			// Scrolling runs before the effect is computed, so the hit test uses the scrolled
			// layout.
			ManageDragDropAutoScroll(sender, e);

			GetDragDropEffects(sender, e, true, out _, out _);
			if (e.Effects == DragDropEffects.None)
			{
				ClearDragDropInfo();
			}
		}

		private void TreeView_Drop(object sender, DragEventArgs e)
		{
			GetDragDropEffects(sender, e, true, out var target, out var targetPosition);
			if (e.Effects == DragDropEffects.Move)
			{
				ExecuteDropOperation(sender, e, target, targetPosition);
			}
		}

		/// <summary>
		/// Decides the effect, insert target and position for a tree hover. The hovered row is
		/// split into zones that depend on what may go where. Two zones, top and bottom, exist when
		/// the target's parent accepts the source. One middle zone exists when the target accepts
		/// the source or can be expanded. The cursor's zone then selects Before, After, Child or an
		/// expand hover.
		/// </summary>
		private void GetDragDropEffects(object sender, DragEventArgs e, bool dragOver, out CofElementThreeStateViewModel insertTarget, out DragDropTargetPosition targetPosition)
		{
			e.Effects = DragDropEffects.None;
			e.Handled = true;

			// Default Behavior
			insertTarget = null;
			targetPosition = DragDropTargetPosition.None;
			try
			{
				// Avoid drag and drop action from external applications
				if (!_dragDropUtil.IsCofElementDataPresent(e))
				{
					return;
				}
				var viewModel = DataContext as ICofArtefactTabControlViewModel;
				if (viewModel == null)
				{
					throw new NotSupportedException();
				}

				var sourceElement = _dragDropUtil.GetDragDropData(e);

				// Checks data retrieval
				if (sourceElement == null)
				{
					return;
				}
				CofElementThreeStateViewModel target = null;
				FrameworkElement cursorZone = null;
				var isReferenceTabItem = false;
				var targetTreeViewItem = GetTargetTreeViewItem(sender, e.GetPosition);

				// No tree view item under the cursor: only an empty root element can be the target
				if (targetTreeViewItem == null)
				{
					if (viewModel.SelectedTabItem?.RootElement == null)
					{
						return;
					}
					if (viewModel.SelectedTabItem.RootElement.HasChildren)
					{
						return;
					}
					// The root has no parent to insert beside, so isReferenceTabItem removes the
					// top and bottom zones.
					isReferenceTabItem = true;
					cursorZone = sender as FrameworkElement;
					target = viewModel.SelectedTabItem.RootElement;
				}
				else
				{
					// A dragged group is positioned relative to the nearest group row, which may
					// be the hovered row itself. The group's row also becomes the hit zone.
					if (sourceElement.CofElement.Type == ControlType.Group)
					{
						var ancestorGroupTreeViewItem = GetGroupTreeViewItem(targetTreeViewItem);
						if (ancestorGroupTreeViewItem != null)
						{
							targetTreeViewItem = ancestorGroupTreeViewItem;
							cursorZone = ancestorGroupTreeViewItem;
						}
					}

					// Used to draw the marker decoration over the hit information zone
					if (cursorZone == null)
					{
						// The first DockPanel in the row is the zone used for height and marker
						// placement.
						cursorZone = WpfVisualTreeHelper.FindChild<DockPanel>(targetTreeViewItem);
					}
					target = targetTreeViewItem.DataContext as CofElementThreeStateViewModel;
				}

				if (target == null)
				{
					return;
				}

				// When it is not necessary to expand a group anymore
				if (_dragItemExpander.IsStarted && !_dragItemExpander.TargetEquals(target))
				{
					_dragItemExpander.Stop();
				}

				// 3 Drop Target Zone :
				// -1- +-> pos-before => |DropZone 1| contribute to reoder ICofElement with :
				//     |							| 1 - move to new parent : the target parent
				//     |						   order : target order
				// -2- |state : hit|				  group : target group
				//     |state : unhit| -> MakeChild => |DropZone 2|
				// -3- |						   | contribute to reoder ICofElement with :
				// -4- |						   | 1 - move to new parent : the target zone
				// -5- +-> pos-after					 group : target group
				//								   order : target order
				// -6-	  					     => |DropZone 3| contribute to move ICofElement with :
				//								   parent : the target element = TargetElement
				//								   group : target element group (if exists)
				//								   order : target element order
				//
				if (sourceElement == target
					|| sourceElement.CofElement.GetChild(target.Id) != null)
				{
					return;
				}

				// DropZone number computation
				var dropZoneCount = 0;
				// 1 - a valid parent
				if (!isReferenceTabItem && target.Parent.CofElement.CanContain(sourceElement.CofElement.Type))
				{
					dropZoneCount += 2;
				}
				// 2 - a valid node target
				var canExpandTarget = (sourceElement.CofElement.Type != ControlType.Group)
									  && target.HasChildren
									  && !target.IsExpanded;
				var canContainSource = target.CofElement.CanContain(sourceElement.CofElement.Type);
				if (canContainSource || canExpandTarget)
				{
					dropZoneCount += 1;
				}

				// Usual drop zone location
				DragDropMarker.MarkerPosition markerPosition = DragDropMarker.MarkerPosition.Top;
				FrameworkElement markerTargetElement = null;
				var dropTargetZone = GetTargetZone(e, cursorZone, dropZoneCount);

				switch (dropTargetZone)
				{
					case DragTargetZone.Middle:
						// For the root case targetTreeViewItem is null, so the sender becomes the
						// marker element.
						markerTargetElement = targetTreeViewItem ?? cursorZone;
						markerPosition = DragDropMarker.MarkerPosition.Border;
						if (canExpandTarget)
						{
							e.Effects = DragDropEffects.Copy;
						}
						else
						{

							if (target.HasChildren)
							{
								e.Effects = DragDropEffects.Move;

								// can order with the first child 
								targetPosition = DragDropTargetPosition.Before;
								insertTarget = target.Children[0];
								markerTargetElement = GetFirstChildTreeViewItem(targetTreeViewItem, insertTarget);
								markerPosition = DragDropMarker.MarkerPosition.Top;
							}
							else
							{
								e.Effects = DragDropEffects.Move;

								// no children make it the target parent
								insertTarget = target;
								targetPosition = DragDropTargetPosition.Child;

							}
						}

						break;
					case DragTargetZone.Top:
						e.Effects = DragDropEffects.Move;
						targetPosition = DragDropTargetPosition.Before;
						insertTarget = target;
						markerTargetElement = targetTreeViewItem;
						markerPosition = DragDropMarker.MarkerPosition.Top;
						break;
					case DragTargetZone.Bottom:
						e.Effects = DragDropEffects.Move;
						// Below an expanded container that accepts the source, the gap sits above
						// its first child, so the drop goes Before that child.
						if (target.HasChildren && target.IsExpanded && canContainSource)
						{
							// can order with the first child 
							targetPosition = DragDropTargetPosition.Before;
							insertTarget = target.Children[0];
							markerTargetElement = GetFirstChildTreeViewItem(targetTreeViewItem, insertTarget);
							markerPosition = DragDropMarker.MarkerPosition.Top;
						}
						else
						{
							// can't order with the first child
							targetPosition = DragDropTargetPosition.After;
							insertTarget = target;
							markerTargetElement = targetTreeViewItem;
							markerPosition = DragDropMarker.MarkerPosition.Bottom;
						}

						break;
				}

				// Rejects moves that would leave the order unchanged; see
				// CheckMoveOperationUnderSameParentIsValid.
				if (e.Effects == DragDropEffects.Move &&
					!CheckMoveOperationUnderSameParentIsValid(sourceElement, insertTarget, targetPosition))
				{
					insertTarget = null;
					targetPosition = DragDropTargetPosition.None;
					e.Effects = DragDropEffects.None;
				}
				else if (dragOver && markerTargetElement != null)
				{
					DrawDragDropInfo(sender, e, markerTargetElement, markerPosition);
				}

				switch (e.Effects)
				{
					// Copy only comes from the expand hover. A repeated hover on the same target
					// moves the marker; a new target restarts the expander.
					case DragDropEffects.Copy:
						if (_dragItemExpander.IsStarted && _dragItemExpander.TargetEquals(target))
						{
							_dragMarker.UpdateMarkerPosition(sender as UIElement, e);
						}
						else
						{
							// Initialization or reinitialization of the target element expander
							_dragItemExpander.Start(target);
						}
						break;

					default:
						_dragItemExpander.Stop(); break;
				}
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.DragDrop, ex, "An error occurred while trying to get the Drap/Drop effect for the current detination");
				throw;
			}
		}

		/// <summary>
		/// ContainerFromItem returns null when the child's container has not been generated. The
		/// marker element is then null and no marker is drawn.
		/// </summary>
		private TreeViewItem GetFirstChildTreeViewItem(TreeViewItem parentItem, CofElementThreeStateViewModel childElement)
		{
			try
			{
				return parentItem.ItemContainerGenerator.ContainerFromItem(childElement) as TreeViewItem;
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.DragDrop, ex,
					"An error occurred while trying to get the first child of container TreeViewItem for the CofElement '{0}'",
					childElement.Label);
				throw;
			}
		}

		/// <summary>
		/// Returns false for a Before or After drop that would not change the order. For example,
		/// with siblings [A,S,B], S Before B or S After A is refused. An index below zero also
		/// refuses the move.
		/// </summary>
		private bool CheckMoveOperationUnderSameParentIsValid(CofElementThreeStateViewModel sourceElement,
			CofElementThreeStateViewModel insertTarget, DragDropTargetPosition targetPosition)
		{
			// not under same parent -> true
			if (insertTarget == null || targetPosition == DragDropTargetPosition.Child)
			{
				return true;
			}

			// We ensure drag and drop under the same parent for the same item
			if (sourceElement == insertTarget)
			{
				return false;
			}
			// The only way to have the same parent is when drag and drop is made over the parent with Before or After position
			if (sourceElement.Parent == insertTarget.Parent)
			{
				var currentSourceElementIndex = sourceElement.FindIndex();
				if (currentSourceElementIndex < 0)
				{
				   return false;
				}

				if (targetPosition == DragDropTargetPosition.Before
					&& currentSourceElementIndex < sourceElement.Parent.Children.Count - 1
					&& insertTarget == sourceElement.Parent.Children[currentSourceElementIndex + 1])
				{
					return false;
				}
				if (targetPosition == DragDropTargetPosition.After
					&& currentSourceElementIndex > 0
					&& insertTarget == sourceElement.Parent.Children[currentSourceElementIndex - 1])
				{
					return false;
				}
			}
			return true;
		}

		private enum DragTargetZone
		{
			None, Top, Middle, Bottom
		}

		/// <summary>
		/// Maps the cursor to a zone of the row. For example, with 3 zones and ActualHeight 30 each
		/// zone is 10. Y ≤ 10 is Top, Y ≥ 20 is Bottom, and anything between is Middle. With 2
		/// zones and height 30, Y &gt; 15 is Bottom. With 1 zone the result is Middle wherever the
		/// cursor is, and 0 zones gives None.
		/// </summary>
		private DragTargetZone GetTargetZone(DragEventArgs e, FrameworkElement cursorZone, int zoneNumber)
		{
			if (zoneNumber == 0)
			{
				return DragTargetZone.None;
			}

			if (zoneNumber == 1)
			{
				return DragTargetZone.Middle;
			}

			if (cursorZone == null)
			{
				return DragTargetZone.None;
			}
			var mouseLocation = e.GetPosition(cursorZone);

			// Several dropZones, at least of 2
			var height = cursorZone.ActualHeight / zoneNumber;

			if (zoneNumber == 2)
			{
				if (mouseLocation.Y > height)
				{
					return DragTargetZone.Bottom;
				}

				return DragTargetZone.Top;
			}

			if (zoneNumber == 3)
			{
				if (mouseLocation.Y <= height)
				{
					return DragTargetZone.Top;
				}

				if (mouseLocation.Y >= cursorZone.ActualHeight - height)
				{
					return DragTargetZone.Bottom;
				}

				return DragTargetZone.Middle;
			}

			return DragTargetZone.None;
		}

		/// <summary>
		/// Each DragOver within 10 units of the top or bottom edge scrolls by 5, so holding the
		/// cursor there keeps scrolling. The position is taken relative to the tree view but
		/// compared with the content presenter's height.
		/// </summary>
		private void ManageDragDropAutoScroll(object sender, DragEventArgs e)
		{
			try
			{
				var treeView = sender as TreeView;
				if (treeView == null)
				{
					return;
				}
				var treeViewMainScrollViewer = WpfVisualTreeHelper.FindChild<ScrollViewer>(treeView);
				var treeViewMainScrollContentPresenter = WpfVisualTreeHelper.FindChild<ScrollContentPresenter>(treeViewMainScrollViewer);
				if (treeViewMainScrollViewer != null && treeViewMainScrollContentPresenter != null)
				{
					var tolerance = 10.0;
					var mousePosition = e.GetPosition(treeView);
					var offsetMouseMovement = 5.0;
					if (mousePosition.Y < tolerance)
					{
						treeViewMainScrollViewer.ScrollToVerticalOffset(
							treeViewMainScrollViewer.VerticalOffset - offsetMouseMovement);
					}
					else if (mousePosition.Y > treeViewMainScrollContentPresenter.ActualHeight - tolerance)
					{
						treeViewMainScrollViewer.ScrollToVerticalOffset(
							treeViewMainScrollViewer.VerticalOffset + offsetMouseMovement);
					}
				}
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.DragDrop, ex, "An error occurred while trying to manage the automatic scroll");
				throw;
			}
		}

		/// <summary>
		/// The marker is created on first use over MainTabControl's DragDropCanvas. The sender is
		/// passed as the element the marker is drawn against.
		/// </summary>
		private void DrawDragDropInfo(object sender, DragEventArgs e, FrameworkElement targetItem, DragDropMarker.MarkerPosition position)
		{
			try
			{
				if (!(sender is UIElement targetTreeView))
				{
					return;
				}

				if (_dragMarker == null)
				{
					_dragMarker = new DragDropMarker(MainTabControl, DragDropCanvas, _dragDropUtil);
				}
				_dragMarker.DrawAt(e, targetItem, targetTreeView, position);
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.DragDrop, ex, "An error occurred while trying to draw the Drag/Drop information");
				throw;
			}
		}

		/// <summary>
		/// Can be called repeatedly. Without a marker it only stops the two helpers.
		/// </summary>
		private void ClearDragDropInfo()
		{
			try
			{
				if (_dragMarker != null)
				{
					_dragMarker.Remove();
					_dragMarker = null;
				}
				_dragItemExpander.Stop();
				_dragTabItemSelector.Stop();
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.DragDrop, ex, "An error occurred while trying to clear the Drag/Drop information");
				throw;
			}
		}

		/// <summary>
		/// Hit-tests the tab control. overTabPanel is set to true only when the hit lies in the
		/// header panel outside every TabItem.
		/// </summary>
		private TabItem GetTargetTabItemViewModel(object sender, Func<IInputElement, Point> getPosition, out bool overTabPanel)
		{
			try
			{
				overTabPanel = false;
				if (!(sender is TabControl targetTabControl))
				{
					return null;
				}

				var click = getPosition(targetTabControl);
				if (targetTabControl.InputHitTest(click) is DependencyObject record)
				{
					var tabItem = WpfVisualTreeHelper.FindAncestor<TabItem>(record);
					if (tabItem == null)
					{
						var tabPanel = WpfVisualTreeHelper.FindAncestor<TabPanel>(record);
						overTabPanel = tabPanel != null;
					}
					return tabItem;
				}
				return null;
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.DragDrop, ex, "An error occurred while trying to retrieve the target TabItem");
				throw;
			}
		}

		private TreeViewItem GetTargetTreeViewItem(object sender, Func<IInputElement, Point> getPosition)
		{
			try
			{
				if (!(sender is TreeView targetTreeView))
				{
					return null;
				}

				if (!targetTreeView.HasItems)
				{
					return null;
				}

				var click = getPosition(targetTreeView);
				// A cursor at or above the top edge is replaced by the fixed point (30, 10) inside
				// the tree, so a hover on that edge still resolves to an item.
				if (click.Y <= 0)
				{
					click.X = 30.0;
					click.Y = 10.0;
				}

				if (targetTreeView.InputHitTest(click) is DependencyObject record)
				{
					return WpfVisualTreeHelper.FindAncestor<TreeViewItem>(record);
				}

				return null;
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.DragDrop, ex, "An error occurred while trying to retrieve the target TreeViewItem");
				throw;
			}
		}

		/// <summary>
		/// Walks up the tree view items until one holds a Group element. Returns null if none does.
		/// </summary>
		private TreeViewItem GetGroupTreeViewItem(DependencyObject item)
		{
			try
			{
				if (item == null)
				{
					return null;
				}
				if (IsGroup(item))
				{
					return item as TreeViewItem;
				}
				var parentTreeViewItem = WpfVisualTreeHelper.FindAncestor<TreeViewItem>(WpfVisualTreeHelper.GetParent(item));
				return GetGroupTreeViewItem(parentTreeViewItem);
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.DragDrop, ex, "An error occurred while trying to retrieve the ancestor Group TreeViewItem");
				throw;
			}
		}

		/// <summary>
		/// An element counts as a group when its DataContext is an element view model of type
		/// Group.
		/// </summary>
		private bool IsGroup(DependencyObject item)
		{
			var userControl = item as FrameworkElement;
			if (userControl == null)
			{
				return false;
			}
			var treeViewItemViewModel = userControl.DataContext as CofElementThreeStateViewModel;
			if (treeViewItemViewModel == null)
			{
				return false;
			}

			return treeViewItemViewModel.CofElement.Type == ControlType.Group;
		}
	}
}
