/*
 * Fills the migration dialog's interface with fixed sample data: two entities that carry only an
 * ODBC system name and id, plus localized captions. Each caption property calls GetLocalizedText
 * on every read with a key and a default text, so nothing is cached here. None of the five
 * commands is assigned, so they stay null and bound controls get no command.
 */
using System.Collections.Generic;
using System.Windows.Input;
using BiControls.ViewModels.Interfaces;
using BiControls.ViewModels.Models;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.utils;

namespace BiControls.ViewModels.Design
{
    public class DesignBaeInaMigrationViewModel : IBaeInaMigrationViewModel
    {
        public string OkButtonText
        {
            get { return CoLanguageOptions.GetLocalizedText("btn.Ok", "OK"); }
        }

        public string CancelButtonText
        {
            get { return CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel"); }
        }

        public string ExplanationText
        {
            get { return CoLanguageOptions.GetLocalizedText("msl.migration.DialogExplanation", "This workbook contains HANA ODBC data sources created with Analysis Office 1.x.\r\nThese data sources need to be migrated to HANA HTTP data sources.\r\n\r\nA successful migration is the prerequisite that\r\n- the corresponding data sources can be refreshed,\r\n- the workbook can be saved to the server with Analysis 2.x\r\n\r\nFor more details see SAP note 2099480."); }
        }

        public string DialogTitle
        {
            get { return CoLanguageOptions.GetLocalizedText("tit.migration.DialogTitle", "HANA Data Source Migration"); }
        }
        public string ODBC_System_Header
        {
            get { return CoLanguageOptions.GetLocalizedText("lbl.migration.OdbcSystemName", "ODBC System"); }
        }
        public string ODBC_Url_Header
        {
            get { return CoLanguageOptions.GetLocalizedText("lbl.migration.OdbcSystemUrl", "ODBC URL"); }
        }
        public string HTTP_System_Header
        {
            get { return CoLanguageOptions.GetLocalizedText("lbl.migration.HttpSystem", "HTTP System"); }
        }

        /// <summary>
        /// Filled once in the constructor; it is a plain List, so later adds would not notify a
        /// bound view.
        /// </summary>
        public List<BaeInaMigrationEntity> MigrationEntities { get; private set; }

        public ICommand CloseCommand { get; private set; }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand CreateNewConnectionCommand { get; private set; }

        public ICommand HttpConnectionSelectedCommand { get; private set; }

        public DesignBaeInaMigrationViewModel()
        {
            MigrationEntities = new List<BaeInaMigrationEntity>();

            // Passing null leaves the entity without an owning view model; only HanaOdbcSystemInfo
            // is set, which is enough for IsLocalVisibility, while AvailableHanaSystemInfos reads
            // the owner.
            var entity1 = new BaeInaMigrationEntity(null)
            {
                HanaOdbcSystemInfo = new CoHanaOdbcSystemInfo()
                {
                    SystemName = "System Name 1",
                    SystemId = "url1:30015"
                }
            };
            MigrationEntities.Add(entity1);

            var entity2 = new BaeInaMigrationEntity(null)
            {
                HanaOdbcSystemInfo = new CoHanaOdbcSystemInfo()
                {
                    SystemName = "System Name 2",
                    SystemId = "url2:30015"
                }
            };
            MigrationEntities.Add(entity2);

        }
    }
}
