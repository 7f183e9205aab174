/*
 * Carries one view model of type T through a WPF drag: the start point and dragged item are
 * recorded on mouse down, a drag begins only once the mouse has moved past the system drag
 * threshold, and the data source's DataContext is put into a DataObject under a fixed format name.
 * The same name is used by the drop side to test for and read the data.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ApplicationBuilder.View.Util
{
    /// <summary>
    /// Generic utility class for drag/drop operations using <see cref="CofElementThreeStateViewModel"/> as data object
    /// </summary>
    /// <typeparam name="T">a non null cof element</typeparam>
    internal class DragDropUtil<T> where T : class
    {
        /// <summary>
        /// Format key used both to store the data and to find it again; the source and the drop
        /// target must use the same name.
        /// </summary>
        private readonly string _dragDropDataObjectName;
        private Point? _dragStartPoint;
        private object _draggedItem;
        private object _draggedItemContainerViewModel;


        public DragDropUtil(string dataName)
        {
            _dragDropDataObjectName = dataName;
        }

        public bool IsCofElementDataPresent(DragEventArgs e)
        {
            // Returns false for drags that carry data under any other format name.
            return e.Data.GetDataPresent(_dragDropDataObjectName);
        }

        public T GetDragDropData(DragEventArgs e)
        {
            return e.Data.GetData(_dragDropDataObjectName) as T;
        }

        public bool CanStartDragDrop(MouseEventArgs e)
        {
            //make sure that drag start point is made available via SetDragStartPoint during preview mouse up/down methods already!
            if(_dragStartPoint == null)
            {
                return false;
            }

            Point dragEndPoint = e.GetPosition(null);

            //cursor between the start and end point; magnitude of distance
            Vector distanceDiff = _dragStartPoint.Value - dragEndPoint;

            return Math.Abs(distanceDiff.X) > SystemParameters.MinimumHorizontalDragDistance || Math.Abs(distanceDiff.Y) > SystemParameters.MinimumVerticalDragDistance;
        }

        public DragDropEffects DoDragDrop(FrameworkElement sourceElement, DragDropEffects effects)
        {
            try
            {
                // An element whose DataContext is not a T starts no drag and reports None.
                T sourceViewModel = sourceElement.DataContext as T;
                if(sourceViewModel == null)
                {
                    return DragDropEffects.None;
                }

                DataObject dataObject = new DataObject(_dragDropDataObjectName, sourceViewModel);
                // Blocks until the drop finishes or is cancelled and returns the effect the target
                // chose.
                return DragDrop.DoDragDrop(sourceElement, dataObject, effects);
            }
            catch(Exception ex)
            {
                TraceLog.Error(ApplicationBuilderLogCategory.DragDrop, ex, "An error occurred during the Drag/Drop operation...");
                throw;
            }
            finally
            {
                // Runs on success, failure and early return, so the next drag needs a fresh
                // mouse-down before CanStartDragDrop returns true.
                ClearDragStartPoint();
            }
        }


        public void SetDragStartPoint(MouseButtonEventArgs e, object draggedItem, object draggedItemContainerViewModel)
        {
            _dragStartPoint = e.GetPosition(null);

            //additional data for insert operation
            _draggedItem = draggedItem;
            // Not reset by ClearDragStartPoint, so the container view model stays readable after
            // the drag ends.
            _draggedItemContainerViewModel = draggedItemContainerViewModel;
        }

        public object GetDraggedItem()
        {
            return _draggedItem;
        }

        public object GetDraggedItemContainerViewModel()
        {
            return _draggedItemContainerViewModel;
        }

        public void ClearDragStartPoint()
        {
            _dragStartPoint = null;
            _draggedItem = null;
        }
    }
}
