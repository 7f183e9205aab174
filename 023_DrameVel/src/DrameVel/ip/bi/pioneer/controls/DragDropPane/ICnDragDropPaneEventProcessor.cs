/*
 * Gathers the WinForms drag-and-drop handlers of a pane, enter, over, drop, leave and
 * give-feedback, each given the event sender and arguments.
 */
using System;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.DragDropPane
{
    public interface ICnDragDropPaneEventProcessor
    {
        void OnDragEnter(object sender, DragEventArgs e);

        void OnDragDrop(object sender, DragEventArgs e);

        void OnDragOver(object sender, DragEventArgs e);

        void OnDragLeave(object sender, EventArgs e);

        void OnGiveFeedback(object sender, GiveFeedbackEventArgs e);
    }
}
