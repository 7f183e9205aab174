/*
 * Draws and removes a drop-position marker on an overlay canvas during a drag and shows a small
 * popup label that describes the pending drop. DrawAt draws a polygon at the top edge, at the
 * bottom edge or around the hovered item, then fills and positions the popup. UpdateMarkerPosition
 * moves the popup with the mouse, and Remove clears both. Item coordinates are converted into the
 * container element's space, so the canvas is expected to share that space. The polygon and the
 * popup are created lazily and reused across calls until Remove discards the polygon.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using DrameVel.Cof.ApplicationBuilder.ViewModel;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.View.Util
{
    internal class DragDropMarker
    {
        /// <summary>
        /// Top and Bottom draw an insertion line above or below the item; Border draws an outline
        /// around the whole item.
        /// </summary>
        public enum MarkerPosition
        {
            Top,
            Bottom,
            Border
        }

        /// <summary>
        /// Half-height of the triangles at each end of an insertion line; the line's vertical
        /// extent is its y plus or minus this value.
        /// </summary>
        private const int MarkerEndThickness = 3;
        /// <summary>
        /// Top and Bottom lines are indented by this many units and shortened by the same amount,
        /// so they start to the right of the item's left edge.
        /// </summary>
        private const int MarkerOffsetX = 20;
        /// <summary>
        /// Offsets push the popup down and to the right of the mouse cursor so the label is not
        /// hidden under it.
        /// </summary>
        private const int InfoPopupOffsetX = 25;
        private const int InfoPopupOffsetY = 20;

        private readonly Canvas _canvas;
        private readonly FrameworkElement _containerElement;
        private readonly DragDropUtil<CofElementThreeStateViewModel> _dragDropUtil;
        /// <summary>
        /// Null until the first draw and again after Remove; when null, DrawMarkerAt creates a new
        /// polygon and adds it to the canvas.
        /// </summary>
        private Polygon _dragMarker;

        /// <summary>
        /// Created on the first drag over an item that carries data and kept afterwards; Remove
        /// only closes it.
        /// </summary>
        private Popup _dragInfoPopup;


        public DragDropMarker(FrameworkElement containerElement, Canvas canvas, DragDropUtil<CofElementThreeStateViewModel> dragDropUtil)
        {
            _containerElement = containerElement;
            _canvas = canvas;
            _dragDropUtil = dragDropUtil;
        }

        public void DrawAt(DragEventArgs e, FrameworkElement item, UIElement referenceElement, MarkerPosition position)
        {
            // The marker is drawn before the popup; the popup step may scroll nothing but needs
            // the drag data, which it reads from the event arguments.
            DrawMarkerAt(item, position);
            OpensPopupAt(item, referenceElement, position, e);
        }

        /// <summary>
        /// Moves only the info popup, not the polygon, and reopens it at the cursor. Before any
        /// popup has been created it does nothing.
        /// </summary>
        public void UpdateMarkerPosition(UIElement referenceElement, DragEventArgs e)
        {
            if(_dragInfoPopup != null)
            {
                Point referenceMousePosition = e.GetPosition(referenceElement);
                _dragInfoPopup.HorizontalOffset = referenceMousePosition.X + InfoPopupOffsetX; //offset by mouse cursor dimensions
                _dragInfoPopup.VerticalOffset = referenceMousePosition.Y + InfoPopupOffsetY; //offset by mouse cursor dimensions
                _dragInfoPopup.IsOpen = true;
            }
        }


        public void Remove()
        {
            // Setting the field to null makes the next draw build a fresh polygon rather than
            // reuse one that is no longer on the canvas.
            _canvas.Children.Remove(_dragMarker);
            _dragMarker = null;
            _dragInfoPopup.IsOpen = false;
        }

        private void DrawMarkerAt(FrameworkElement item, MarkerPosition position)
        {
            // The item's top-left corner in container coordinates; all marker points below are
            // computed from it.
            Point transformedTopLeft = item.TransformToAncestor(_containerElement).Transform(new Point(0, 0));

            if(_dragMarker == null)
            {
                _dragMarker = new Polygon();
                _dragMarker.StrokeThickness = 1;
                _dragMarker.Stroke = Brushes.Black;
                _canvas.Children.Add(_dragMarker);
            }

            double markerWidth = item.ActualWidth;
            double markerLeft = transformedTopLeft.X;

            double scrollContentTop = double.MinValue;
            double scrollContentBottom = double.MaxValue;
            ScrollViewer scrollViewer = null;

            if(position != MarkerPosition.Border)
            {
                markerLeft += MarkerOffsetX;
                markerWidth -= MarkerOffsetX;
            }

            // For tree items the marker is clipped horizontally to the visible scroll content. For
            // example, with the content at x=10 and width 200 and a Top item at x=0 and width 300,
            // the marker starts at 20 with width 280, and is then cut to 190 so it ends at 210.
            if(item is TreeViewItem)
            {
                ScrollContentPresenter scrollContentPresenter = WpfVisualTreeHelper.FindAncestor<ScrollContentPresenter>(item);
                scrollViewer = WpfVisualTreeHelper.FindAncestor<ScrollViewer>(scrollContentPresenter);
                // Without a scroll presenter the top and bottom limits keep their extreme
                // defaults, so the vertical check later never scrolls.
                if(scrollContentPresenter != null)
                {
                    Point scrollContentTransformedTopLeft = scrollContentPresenter.TransformToAncestor(_containerElement).Transform(new Point(0, 0));

                    scrollContentTop = scrollContentTransformedTopLeft.Y;
                    scrollContentBottom = scrollContentTransformedTopLeft.Y + scrollContentPresenter.ActualHeight;

                    double scrollContentWidth = scrollContentPresenter.ActualWidth;

                    if(markerLeft + markerWidth > scrollContentWidth + scrollContentTransformedTopLeft.X)
                    {
                        markerWidth = scrollContentWidth + scrollContentTransformedTopLeft.X - markerLeft;
                    }

                    // If the item is scrolled left past the visible area, the start moves to the
                    // content's left edge and the width shrinks by the same amount.
                    if(markerLeft < scrollContentTransformedTopLeft.X)
                    {
                        markerWidth -= scrollContentTransformedTopLeft.X - markerLeft;
                        markerLeft = scrollContentTransformedTopLeft.X;
                    }
                }
            }

            if(position == MarkerPosition.Border)
            {
                _dragMarker.Fill = null;

                double markerTop = transformedTopLeft.Y;
                double markerBottom = transformedTopLeft.Y + item.ActualHeight;
                // The full item height is checked, so a border that extends past the visible area
                // scrolls the tree until the whole item is visible.
                double delta = VerticalScrollIfNeeded(scrollViewer, markerTop, markerBottom, scrollContentTop, scrollContentBottom);
                markerTop += delta;
                markerBottom += delta;
                _dragMarker.Points = new PointCollection
                {
                    new Point(markerLeft, markerTop),
                    new Point(markerLeft + markerWidth, markerTop),
                    new Point(markerLeft + markerWidth, markerBottom),
                    new Point(markerLeft, markerBottom)
                };
            }
            else
            {
                _dragMarker.Fill = Brushes.Black;

                // Bottom places the line at the item's lower edge by adding its height.
                double markerTop = transformedTopLeft.Y + (position == MarkerPosition.Top ? 0 : item.ActualHeight); //at position of transformedTopLeft or adds height of current item
        
                double markerTopTop = markerTop - MarkerEndThickness;
                double markerTopBottom = markerTop + MarkerEndThickness;

                // The check covers the line plus its end triangles, i.e. from 3 units above to 3
                // units below, so the whole marker ends up visible.
                double delta = VerticalScrollIfNeeded(scrollViewer, markerTopTop, markerTopBottom, scrollContentTop, scrollContentBottom);
                markerTop += delta;
                // Eight points trace a vertical bar at each end, joined at mid-height to a
                // horizontal line; with the black fill this draws a line with a small triangle at
                // each end.
                _dragMarker.Points = new PointCollection
                {
                    new Point(markerLeft, markerTop - MarkerEndThickness),
                    new Point(markerLeft, markerTop + MarkerEndThickness),

                    new Point(markerLeft + MarkerEndThickness, markerTop),
                    new Point(markerLeft + markerWidth - MarkerEndThickness, markerTop),

                    new Point(markerLeft + markerWidth, markerTop + MarkerEndThickness),
                    new Point(markerLeft + markerWidth, markerTop - MarkerEndThickness),

                    new Point(markerLeft + markerWidth - MarkerEndThickness, markerTop),
                    new Point(markerLeft + MarkerEndThickness, markerTop)
                };
            }
        }

        /// <summary>
        /// Scrolls the viewer just far enough to bring the marker range into the visible content
        /// and returns how far the marker moved on screen. For example, with content top 100 and
        /// marker top 90, the offset decreases by 10 and +10 is returned; overflow past the bottom
        /// returns a negative value.
        /// </summary>
        private double VerticalScrollIfNeeded(ScrollViewer scrollViewer, double markerTop, double markerBottom, double scrollContentTop, double scrollContentBottom)
        {
            if(scrollViewer == null)
            {
                return 0.0;
            }

            if(markerTop < scrollContentTop)
            {
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - (scrollContentTop - markerTop));
                return scrollContentTop - markerTop;
            }

            if(markerBottom > scrollContentBottom)
            {
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + (markerBottom - scrollContentBottom));
                return scrollContentBottom - markerBottom;
            }
            return 0.0;
        }
    
        private void OpensPopupAt(FrameworkElement item, UIElement referenceElement, MarkerPosition position, DragEventArgs e)
        {
            // No popup is shown or updated when the drag does not carry the expected data.
            CofElementThreeStateViewModel draggedCofElementThreeStateViewModel = _dragDropUtil.GetDragDropData(e);
            if(draggedCofElementThreeStateViewModel == null)
            {
                return;
            }

            if(_dragInfoPopup == null)
            {
                // Neither the popup nor its label takes hit tests, so the overlay does not take
                // mouse input from the drop target under the cursor.
                _dragInfoPopup = new Popup { IsHitTestVisible = false };

                Label infoLabel = new Label { IsHitTestVisible = false };
                infoLabel.Background = Brushes.White;
                infoLabel.BorderThickness = new Thickness(1);

                _dragInfoPopup.PlacementTarget = referenceElement;
                // Relative placement makes the offsets set in UpdateMarkerPosition act as
                // coordinates inside the reference element.
                _dragInfoPopup.Placement = PlacementMode.Relative;
                _dragInfoPopup.Child = infoLabel;
            }

            CofElementThreeStateViewModel currentCofElementThreeStateViewModel = item.DataContext as CofElementThreeStateViewModel;
            if(currentCofElementThreeStateViewModel == null)
            {
                // A tab header's data context is a tab view model; its root element then supplies
                // the target label.
                var tabItem = item.DataContext as ICofArtefactTabItemViewModel;
                if (tabItem != null)
                    currentCofElementThreeStateViewModel = tabItem.RootElement;
            }

            var label = _dragInfoPopup.Child as Label;
            if (currentCofElementThreeStateViewModel != null && label != null)
            {
                // Move effects describe the drop by position. Any other effect says the target
                // will be expanded when it has a parent, and a plain move-to otherwise.
                if (e.Effects==DragDropEffects.Move)
                {
                    switch (position)
                    {
                        case MarkerPosition.Bottom:
                            label.Content = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.DragDropAfter", "Move '{0}' after '{1}'",
                                draggedCofElementThreeStateViewModel.CofElement.Label, currentCofElementThreeStateViewModel.CofElement.Label);
                            break;
                        case MarkerPosition.Top:
                            label.Content = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.DragDropBefore", "Move '{0}' before '{1}'", 
                                draggedCofElementThreeStateViewModel.CofElement.Label, currentCofElementThreeStateViewModel.CofElement.Label);
                            break;
                        case MarkerPosition.Border:
                            label.Content = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.DragDropTo", "Move '{0}' to '{1}'",
                                draggedCofElementThreeStateViewModel.CofElement.Label, currentCofElementThreeStateViewModel.CofElement.Label);
                            break;
                    }                    
                }
                else
                {
                    if(currentCofElementThreeStateViewModel.Parent != null)
                    {
                        label.Content = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.DragDropExpand", "Expand '{0}'...", currentCofElementThreeStateViewModel.CofElement.Label);
                    }
                    else
                    {
                        label.Content = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.DragDropTo", "Move '{0}' to '{1}'",
                            draggedCofElementThreeStateViewModel.CofElement.Label, currentCofElementThreeStateViewModel.CofElement.Label);
                    }
                }
            }

            // Positions the popup at the current mouse location and opens it, including when the
            // label text was left unchanged.
            UpdateMarkerPosition(referenceElement, e);
        }
    }
}
