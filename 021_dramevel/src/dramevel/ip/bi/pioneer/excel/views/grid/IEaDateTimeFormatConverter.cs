/*
 * Maps a date-time format string one way and back again.
 */
namespace dramevel.ip.bi.pioneer.excel.views.grid
{
    public interface IEaDateTimeFormatConverter
    {
        string Convert(string formatString);

        string ConvertBack(string formatString);
    }
}
