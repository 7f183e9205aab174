/*
 * Lets the user choose a service name for a data source from a list. ServiceNames and
 * DataSourceInfo must be set before execution; otherwise ExecuteCommand returns false without
 * opening the dialog. The dialog is bound to a view model built from the names. Only a confirmed
 * result writes the selected name into DataSourceInfo.ServiceName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BiControls.ViewModels;
using BiControls.Views.Dialogs;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;

namespace BiControls.Commands
{
   [Serializable]
   public class CommandShowServiceNames : CoCommandBase
   {
      public CommandShowServiceNames(CoCommandProcessor commandProcessor)
         : base(commandProcessor)
      {
      }

      public CommandShowServiceNames(CoCommandBase command)
         : base(command)
      {
      }

      protected override void Init()
      {
         var text = CoLanguageOptions.GetLocalizedText("tit.SelectServiceName", "Select Service Name");
         Init(CoSharedConstants.COMMAND_SHOW_SERVICE_NAMES,
            -1,
            text);
      }

      /// <summary>
      /// Must contain at least one name, or the command does nothing and returns false.
      /// </summary>
      public IEnumerable<string> ServiceNames { get; set; }

      /// <summary>
      /// Information and logon parameter of the corresponding data source.
      /// </summary>
      public dramevel.ip.bi.pioneer.common.connectivity.interfaces.IDataSourceInfo DataSourceInfo { get; set; }

      protected override bool ExecuteCommand()
      {
         if (ServiceNames == null || !ServiceNames.Any() || DataSourceInfo == null)
         {
            return false;
         }
       
         using (var serviceNameDialog = new ServiceNameDialog())
         {
            var viewModel = new ServiceNameDialogViewModel(ServiceNames);
            serviceNameDialog.DataContext = viewModel;
            serviceNameDialog.ShowDialog();

            // Both false and null results count as cancellation. They are logged and leave
            // DataSourceInfo unchanged.
            if (serviceNameDialog.DialogResult != true)
            {
               CoLogger.Write("ServiceName dialog canceled");
               return false;
            }
            DataSourceInfo.ServiceName = viewModel.SelectedServiceName;
            CoLogger.Write("ServiceName dialog: user has selected '" + DataSourceInfo.ServiceName + "'");
         }

         return true;
      }
   }
}
