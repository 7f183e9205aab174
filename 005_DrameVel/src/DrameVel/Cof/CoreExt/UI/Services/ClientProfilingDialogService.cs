/*
 * Shows, in a modal list dialog, the profiling results collected by the application's
 * "AoDefaultProfilingListener" listener, and reports through IsEnabled whether any results exist.
 * Both methods look the listener up through the current application's ProfilingService and cast it
 * to IProfilingNodeSupport. ShowDialog needs only a non-null main-thread root node, while
 * IsEnabled also requires that root to have at least one child. The time the dialog stays open is
 * itself recorded as a profiling entry.
 */
using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.CoreExt.UI.ClientProfiling.ViewModels;
using DrameVel.Cof.CoreExt.UI.ClientProfiling.Views;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;

namespace DrameVel.Cof.CoreExt.UI.Services
{
   /// <summary>
   /// Serivce implementation to provide a dialog which shows all client profiling results of the current framework instance.
   /// </summary>
   public class ClientProfilingDialogService : IClientProfilingDialogService
   {
      /// <summary>
      /// Shows the client profiling result dialog.
      /// 
      /// This method uses the framework services to get the currently available client profiling results.
      /// </summary>
      public void ShowDialog()
      {
         ICofApplication currentCofApplication = FrameworkGlobals.CofOfficeApplication;

         // If ProfilingService is null, or the listener is missing or does not implement
         // IProfilingNodeSupport, the chain yields null and the method returns without showing
         // anything.
         var profilingNodeSupport = currentCofApplication.ProfilingService?.GetListener("AoDefaultProfilingListener") as IProfilingNodeSupport;

         var rootNode = profilingNodeSupport?.RootNodeMainThread;
         if (rootNode == null)
         {
            return;
         }
         using (var clientProfilingListControl = new ClientProfilingListControl())
         {
            var clientProfilingVm = new ClientProfilingListControlViewModel();
            clientProfilingVm.Initialize(rootNode);
            clientProfilingListControl.DataContext = clientProfilingVm;
            clientProfilingListControl.SetOfficeWindowAsOwner = true;
            // Measures the time the dialog is open as an AtDialog entry. When ProfilingService is
            // null the using block receives null, which C# permits, and the dialog still shows.
            using (currentCofApplication.ProfilingService?.Start(this, message: "Show Profiling Results Dialog", profilingType: ProfilingTimeType.AtDialog))
            {
               clientProfilingListControl.ShowDialog();
            }
         }
      }

      public bool IsEnabled()
      {
         // ProfilingService is null-checked here, as in ShowDialog.
         var listener = FrameworkGlobals.CofOfficeApplication.ProfilingService?.GetListener("AoDefaultProfilingListener");
         var profilingNodeSupport = listener as IProfilingNodeSupport;
         // True only when the main-thread root has one or more children; a root whose Children
         // list exists but is empty gives false.
         if (profilingNodeSupport?.RootNodeMainThread?.Children == null || profilingNodeSupport.RootNodeMainThread.Children.Count == 0)
         {
            // Logs the first missing link, checked in order. A listener that exists but is not
            // IProfilingNodeSupport lands in the second branch, because the cast gives null.
            if (listener == null)
            {
               TraceLog.Debug(FrameworkLogCategory.Default, "profilingNodeSupport == null");
            }
            else if (profilingNodeSupport?.RootNodeMainThread == null)
            {
               TraceLog.Debug(FrameworkLogCategory.Default, "profilingNodeSupport.ListenerNode == null");
            }
            else if( profilingNodeSupport.RootNodeMainThread.Children == null)
            {
               TraceLog.Debug(FrameworkLogCategory.Default, "profilingNodeSupport.ListenerNode.Children == null");
            }
            else if (profilingNodeSupport.RootNodeMainThread.Children.Count == 0)
            {
               TraceLog.Debug(FrameworkLogCategory.Default, "profilingNodeSupport.ListenerNode.Children.Count == 0");
            }
            return false;
         }
         else
         {
            return true;
         }
      }
   }
}
