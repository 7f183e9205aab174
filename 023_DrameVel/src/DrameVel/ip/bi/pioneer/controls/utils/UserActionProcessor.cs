/*
 * Runs a user action between the session's start and end callbacks, with an optional wait cursor.
 * An exception from the action goes to the session's unhandled-exception handling and sets a false
 * dialog result on the optional target. The end step always shows the session's message UI and
 * ends the callback.
 */
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.core.models.restrictions;

namespace dramevel.ip.bi.pioneer.controls.utils
{
	public class UserActionProcessor
	{
		private ISupportDialogResultSettable _supportDialogResult;

		private static void ProcessUserActionStart(CoUseWaitCursorEnum waitCursor)
		{
			dramevel.ip.bi.pioneer.controls.main.CnSession.Instance.CallbackStart(waitCursor);
		}

		private void ProcessUnhandledException(System.Exception exception)
		{
			dramevel.ip.bi.pioneer.controls.main.CnSession.Instance.ProcessUnhandledException(exception);

			_supportDialogResult?.SetDialogResult(false);
		}

		private static void ProcessUserActionFinally(CoUseWaitCursorEnum waitCursor)
		{
			var lCnSession = dramevel.ip.bi.pioneer.controls.main.CnSession.Instance;
			lCnSession.MessageUi.Show();
			lCnSession.CallbackEnd(waitCursor);
		}

		public virtual void DoUserAction(main.CnSession.UserActionDelegate userAction, CoUseWaitCursorEnum waitCursor = CoUseWaitCursorEnum.Yes, 
            ISupportDialogResultSettable supportDialogResult=null)
		{
			// Kept in a field so ProcessUnhandledException can reach it; each call replaces the
			// value from the previous call.
			_supportDialogResult = supportDialogResult;

			ProcessUserActionStart(waitCursor);

			try
			{
				userAction();
			}
			catch (System.Exception ex)
			{
				ProcessUnhandledException(ex);
			}
			finally
			{
				ProcessUserActionFinally(waitCursor);
			}
		}
	}
}
