/*
 * Adds a file path and a current-workbook flag to the base system info for CSV file sources.
 */
namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    #region IFileCsvSystemInfo

    public interface IFileCsvSystemInfo : ISystemInfo
    {
        string FilePath
        {
            get;
            set;
        }

        bool isCurrentWorkbook
        {
            get;
            set;
        }
    }

    #endregion
}
