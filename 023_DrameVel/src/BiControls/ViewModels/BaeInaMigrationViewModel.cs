/*
 * Backs a dialog that pairs each HANA ODBC system found in a workbook with an HTTP system.
 * HanaSystemMappings must be set before MigrationEntities is first read, because that list is
 * built once from the dictionary and then cached. The view reports each pick through
 * HttpConnectionSelectedCommand, which writes the chosen HTTP system into the same dictionary. OK
 * is enabled only while every ODBC key has a non-null HTTP value and a RequestClose listener is
 * attached. OK and Cancel set DialogResult to true or false and then raise RequestClose, so the
 * listener can read the outcome when it closes the view.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.connections;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.Connections;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace BiControls.ViewModels
{
    public class BaeInaMigrationViewModel : ViewModelBase, ISupportDialogResult, ICloseable
    {
        /// <summary>
        /// Keys are the ODBC systems; a null value marks a system with no HTTP target yet, and any
        /// such entry keeps OK disabled.
        /// </summary>
        private Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> mHanaSystemMappings;

        private List<Models.BaeInaMigrationEntity> mMigrationEntities;

        private ObservableCollection<IHttpSystemInfo> mLocalHttpSystemInfos;

        private ObservableCollection<IHttpSystemInfo> mBipHttpSystemInfos;

        /// <summary>
        /// Replacing the collection raises no change notification, so a bound view only sees
        /// changes made to the current instance, such as the Add in the create-connection handler.
        /// </summary>
        public ObservableCollection<IHttpSystemInfo> LocalHttpSystemInfos
        {
            get => mLocalHttpSystemInfos;
            set => mLocalHttpSystemInfos = value;
        }

        public ObservableCollection<IHttpSystemInfo> BipHttpSystemInfos
        {
            get => mBipHttpSystemInfos;
            set => mBipHttpSystemInfos = value;
        }

        public string OkButtonText => CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");

        public string CancelButtonText => CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");

        public string ExplanationText => CoLanguageOptions.GetLocalizedText("msl.migration.DialogExplanation", "This workbook contains HANA ODBC data sources created with Analysis Office 1.x.\r\nThese data sources need to be migrated to HANA HTTP data sources.\r\n\r\nA successful migration is the prerequisite that\r\n- the corresponding data sources can be refreshed,\r\n- the workbook can be saved to the server with Analysis 2.x\r\n\r\nFor more details see SAP note 2099480.");

        public string DialogTitle => CoLanguageOptions.GetLocalizedText("tit.migration.DialogTitle", "HANA Data Source Migration");

        public string ODBC_System_Header => CoLanguageOptions.GetLocalizedText("lbl.migration.OdbcSystemName", "ODBC System");

        public string ODBC_Url_Header => CoLanguageOptions.GetLocalizedText("lbl.migration.OdbcSystemUrl", "ODBC URL");

        public string HTTP_System_Header => CoLanguageOptions.GetLocalizedText("lbl.migration.HttpSystem", "HTTP System");

        public bool? DialogResult { get; private set; }

        /// <summary>
        /// Built on first read and reused afterwards, so setting HanaSystemMappings later does not
        /// rebuild this list.
        /// </summary>
        public List<Models.BaeInaMigrationEntity> MigrationEntities => mMigrationEntities = mMigrationEntities ?? BuildMigrationList();

        /// <summary>
        /// Creates one entity per dictionary entry, in enumeration order, and gives each a
        /// reference back to this view model; an entry whose value is null gets no HttpSystemId.
        /// </summary>
        private List<Models.BaeInaMigrationEntity> BuildMigrationList()
        {
            List<Models.BaeInaMigrationEntity> result = new List<Models.BaeInaMigrationEntity>();

            foreach (var pair in HanaSystemMappings)
            {
                var entity = new Models.BaeInaMigrationEntity(this);
                entity.HanaOdbcSystemInfo = pair.Key;
                if (pair.Value != null)
                {
                    entity.HttpSystemId = pair.Value.SystemId;
                }

                result.Add(entity);
            }
            return result;
        }

        public Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> HanaSystemMappings
        {
            get
            {
                return mHanaSystemMappings;
            }
            set
            {
                // Dictionary does not override Equals, so this compares references: assigning the
                // same instance again raises no notification.
                if (Equals(value, mHanaSystemMappings))
                {
                    return;
                }

                mHanaSystemMappings = value;

                RaisePropertyChanged("HanaSystemMappings");
            }
        }


        #region ICommands
        /// <summary>
        /// Each read creates a new RelayCommand, so the view gets a fresh instance whenever it
        /// re-reads the binding.
        /// </summary>
        public ICommand CloseCommand => new RelayCommand(ExecuteCloseCommand, CanExecuteCloseCommand);

        private bool CanExecuteCloseCommand()
        {
            // Closing is possible only when some view has subscribed to RequestClose; OK and
            // Cancel inherit this condition.
            return RequestClose != null;
        }

        private void ExecuteCloseCommand()
        {
            RequestClose?.Invoke(this, null);
        }

        public ICommand OkCommand => new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);

        private bool CanExecuteOkCommand()
        {
            return AllConnectionsMapped() && CanExecuteCloseCommand();
        }

        private void ExecuteOkCommand()
        {
            // DialogResult is set before RequestClose fires, so the handler that closes the view
            // already sees true.
            DialogResult = true;
            ExecuteCloseCommand();
        }

        public ICommand CancelCommand => new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

        private bool CanExecuteCancelCommand()
        {
            return CanExecuteCloseCommand();
        }

        private void ExecuteCancelCommand()
        {
            DialogResult = false;
            ExecuteCloseCommand();
        }

        public ICommand CreateNewConnectionCommand => new RelayCommand(ExecuteCreateNewConnectionCommand);

        private void ExecuteCreateNewConnectionCommand()
        {
            // The WinForms dialog is shown inside a DPI context block that is disposed when the
            // using block ends.
            using (new DefaultWinFormsDpiContextBlock(null))
            {
                CnHanaHttpConnectionDialog dlg = new CnHanaHttpConnectionDialog();
                var dialogResult = dlg.ShowDialog();
                // The system info is read before Dispose, because the dialog object is not used
                // after that.
                IHttpSystemInfo httpSystemInfo = dlg.HanaHttpSystemInfo;

                dlg.Dispose();

                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The runtime id is assigned before the connection is registered. It is added
                    // to LocalHttpSystemInfos only when AddHttpConnectionToInaSystems returns
                    // true.
                    CnSession.Instance.ConnectionManager.SetSystemRuntimeId(httpSystemInfo);

                    if (CrDataSourceHelper.Instance.AddHttpConnectionToInaSystems(httpSystemInfo))
                    {
                        LocalHttpSystemInfos.Add(httpSystemInfo);
                    }
                }
            }
        }

        public ICommand HttpConnectionSelectedCommand => new RelayCommand<object>(ExecuteHttpConnectionSelectedCommand);

        private void ExecuteHttpConnectionSelectedCommand(object obj)
        {
            // The parameter is expected to be an object array whose first element is the migration
            // entity and whose second element is the chosen HTTP system.
            if (obj is object[] objArr && objArr.Length > 0)
            {
                Models.BaeInaMigrationEntity selectedEntity = objArr[0] as Models.BaeInaMigrationEntity;
                IHttpSystemInfo selectedConnection = objArr[1] as IHttpSystemInfo;

                if (selectedEntity != null && selectedConnection != null)
                {
                    // The indexer overwrites any earlier choice for that ODBC system;
                    // AllConnectionsMapped reads this dictionary again when OK's state is queried.
                    HanaSystemMappings[selectedEntity.HanaOdbcSystemInfo] = selectedConnection;
                }
                else
                {
                    CoLogger.Write("Couldn't assign INA data source to BAE data source. Parameters invalid.", CoLogger.Severity.Error, null);
                }
            }
            else
            {
                CoLogger.Write("Couldn't assign INA data source to BAE data source. Parameters invalid.", CoLogger.Severity.Error, null);

            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Returns false at the first ODBC system with a null HTTP value; an empty dictionary
        /// yields true.
        /// </summary>
        public bool AllConnectionsMapped()
        {
            foreach (var hanaOdbcSys in HanaSystemMappings.Keys)
            {
                if (HanaSystemMappings[hanaOdbcSys] == null)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region ICloseable
        /// <summary>
        /// Raised with null event args by ExecuteCloseCommand; the subscriber is expected to close
        /// the view.
        /// </summary>
        public event EventHandler<EventArgs> RequestClose;
        #endregion
    }
}
