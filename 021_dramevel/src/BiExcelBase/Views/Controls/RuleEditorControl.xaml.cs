/*
 * Loads the rule editor view and stops any column of FormatRulesView from staying narrower than
 * its header's MinWidth while the user drags a column divider.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace BiExcelBase.views.Controls
{
    /// <summary>
    /// Interaction logic for RuleEditorControl.xaml
    /// </summary>
    public partial class RuleEditorControl : UserControl
    {
        public RuleEditorControl()
        {
            InitializeComponent();
            // Passing true registers with handledEventsToo, so the clamp still runs when the
            // header has already marked the drag event handled.
            FormatRulesView.AddHandler(Thumb.DragDeltaEvent, new DragDeltaEventHandler(Thumb_DragDelta), true);
        }

        private void Thumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            Thumb senderThumb = e.OriginalSource as Thumb;
            GridViewColumnHeader currentHeader = senderThumb?.TemplatedParent as GridViewColumnHeader;
            if (currentHeader != null)
            {
                // Example: with MinWidth 50, a drag that leaves ActualWidth at 38 sets Width back
                // to 50.
                if (currentHeader.Column.ActualWidth < currentHeader.MinWidth)
                {
                    currentHeader.Column.Width = currentHeader.MinWidth;
                }
            }
        }
    }
}
