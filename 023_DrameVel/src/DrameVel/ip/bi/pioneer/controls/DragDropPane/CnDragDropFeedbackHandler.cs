/*
 * Supplies a static GiveFeedback handler that lets a drag operation show the cursor held by the
 * given command processor's command manager instead of the system drag cursors. Nothing runs while
 * the session already holds a stored exception; otherwise the cursor update is bracketed by the
 * session's CallbackStart and CallbackEnd calls, and any error is logged rather than rethrown.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using System;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.DragDropPane
{
    internal class CnDragDropFeedbackHandler
    {
        /// <summary>
        /// Handler for GiveFeedback Event
        /// </summary>
        /// <param name="sender">The sender of the Event.</param>
        /// <param name="e">Contains information relevant to the event.</param>
        /// <param name="iCommandProcessor">CommandProcessor that is used to execute the command.</param>
        public static void OnGiveFeedback(object sender, GiveFeedbackEventArgs e, CoCommandProcessor iCommandProcessor)
        {
            if (controls.main.CnSession.Instance.ExceptionStore != null)
            {
                return;
            }
            try
            {
                controls.main.CnSession.Instance.CallbackStart();
                Cursor objcursor = iCommandProcessor.CommandManager.CurrentCursor;
                if (objcursor != null)
                {
                    Cursor.Current = objcursor;
                    e.UseDefaultCursors = false;
                }
                else
                {
                    // With no cursor from the command manager, Windows Forms falls back to its own
                    // drag cursors.
                    e.UseDefaultCursors = true;
                }
            }
            catch (Exception exception)
            {
                CoLogger.Write(exception, CoLogger.Severity.Error);
            }
            finally
            {
                controls.main.CnSession.Instance.CallbackEnd("OnGiveFeedback");
            }
        }
    }
}
