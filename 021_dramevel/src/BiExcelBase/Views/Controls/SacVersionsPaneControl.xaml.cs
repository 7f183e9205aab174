/*
 * Loads the versions pane and keeps each column of VersionsListView at least as wide as its
 * header's MinWidth during divider drags.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace BiExcelBase.views.Controls
{
    /// <summary>
    /// Interaction logic for SacVersionsPaneControl.xaml
    /// </summary>
    public partial class SacVersionsPaneControl : UserControl
    {
        public SacVersionsPaneControl()
        {
            InitializeComponent();
            // The true argument means handled drag events still reach Thumb_DragDelta, so the
            // width check is not skipped.
            VersionsListView.AddHandler(Thumb.DragDeltaEvent, new DragDeltaEventHandler(Thumb_DragDelta), true);
        }

        private void Thumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            // A drag from anything other than a thumb templated inside a GridViewColumnHeader
            // leaves senderThumb or currentHeader null, and the handler then does nothing.
            Thumb senderThumb = e.OriginalSource as Thumb;
            GridViewColumnHeader currentHeader = senderThumb?.TemplatedParent as GridViewColumnHeader;
            if (currentHeader != null)
            {
                if (currentHeader.Column.ActualWidth < currentHeader.MinWidth)
                {
                    currentHeader.Column.Width = currentHeader.MinWidth;
                }
            }
        }
    }
}
