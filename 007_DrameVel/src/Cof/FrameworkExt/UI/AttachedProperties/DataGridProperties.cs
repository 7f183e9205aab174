/*
 * Attached bool DisplayRowNumber that makes a DataGrid show a one-based row number in each row
 * header. Turning it on subscribes DgOnLoadingRow to the grid's LoadingRow event through
 * WeakEventManager, and turning it off unsubscribes it. Elements that are not DataGrids are
 * ignored.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrameVel.Cof.FrameworkExt.UI.AttachedProperties
{
    public class DataGridProperties
    {
        #region Properties

        public static readonly DependencyProperty DisplayRowNumberProperty =
            DependencyProperty.RegisterAttached("DisplayRowNumber", typeof(bool), typeof(DataGridProperties), new PropertyMetadata(OnDisplayRowNumberChanged));

        public static bool GetDisplayRowNumber(DependencyObject obj)
        {
            return (bool)obj.GetValue(DisplayRowNumberProperty);
        }

        public static void SetDisplayRowNumber(DependencyObject obj, bool value)
        {
            obj.SetValue(DisplayRowNumberProperty, value);
        }

        #endregion

        #region Logic

        private static void OnDisplayRowNumberChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is DataGrid dg))
            {
                return;
            }

            if (e.NewValue is bool newValue && newValue)
            {
                // The event is named by string, so it must match the DataGrid event name exactly.
                WeakEventManager<DataGrid, DataGridRowEventArgs>.AddHandler(dg, "LoadingRow", DgOnLoadingRow);
            }
            else
            {
                WeakEventManager<DataGrid, DataGridRowEventArgs>.RemoveHandler(dg, "LoadingRow", DgOnLoadingRow);
            }
        }

        private static void DgOnLoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Runs each time a row is prepared, so the number follows the row's current index;
            // index 0 shows "01", index 9 "10" and index 99 "100".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString("00");
        }

        #endregion
    }
}
