/*
 * Represents one row of the migration dialog: the existing ODBC system info, the chosen HTTP
 * system id and localized Create captions. The IsLocal flag of the ODBC info decides both the
 * visibility of the row's controls and which of the owner's HTTP system lists the row offers.
 */
using System.Collections.ObjectModel;
using System.Windows;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;

namespace BiControls.ViewModels.Models
{
    public class BaeInaMigrationEntity
    {
        /// <summary>
        /// Only AvailableHanaSystemInfos reads this owner, so that property needs it to be
        /// non-null.
        /// </summary>
        readonly BaeInaMigrationViewModel _mBaeInaMigrationViewModel;

        public BaeInaMigrationEntity(BaeInaMigrationViewModel iBaeInaMigrationViewModel)
        {
            _mBaeInaMigrationViewModel = iBaeInaMigrationViewModel;
        }

        public string Create_Label
        {
            get { return CoLanguageOptions.GetLocalizedText("btn.migration.Create", "Create"); }
        }

        public string Create_Tooltip
        {
            get { return CoLanguageOptions.GetLocalizedText("ttp.migration.CreateTooltip", "Create new HTTP connection"); }
        }

        public IDeprecatedHanaOdbcSystemInfo HanaOdbcSystemInfo { get; set; }
        public string HttpSystemId { get; set; }

        public Visibility IsLocalVisibility
        {
            get
            {
                // show this ComboBox & Create button only if NOT on BIP
                if (HanaOdbcSystemInfo.IsLocal)
                {
                    return Visibility.Visible;
                }
                // Hidden rather than Collapsed keeps the controls' layout space reserved.
                return Visibility.Hidden;
            }
        }

        public ObservableCollection<IHttpSystemInfo> AvailableHanaSystemInfos
        {
            get
            {
                // Needs HanaOdbcSystemInfo to be set; local systems get LocalHttpSystemInfos and
                // all others get BipHttpSystemInfos.
                if (HanaOdbcSystemInfo.IsLocal)
                {
                    return _mBaeInaMigrationViewModel.LocalHttpSystemInfos;
                }
                return _mBaeInaMigrationViewModel.BipHttpSystemInfos;
            }
        }
    }
}
