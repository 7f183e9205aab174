/*
 * Holds the format strings for date-time, date, time and time-span values, plus a date-time helper
 * object, as plain settable properties with no defaults and no validation.
 */
namespace dramevel.ip.bi.pioneer.core.utils
{
    public class CrBicsResultSetFormatConfiguration : ICrBicsResultSetFormatConfiguration
    {
        public string DateTimeFormatString
        {
            get; 
            set;
        }

        public string DateFormatString
        {
            get;
            set;
        }

        public string TimeFormatString
        {
            get;
            set;
        }

        public string TimeSpanFormatString
        {
            get;
            set;
        }

        public ICrHostApplicationDateTimeUtils HostApplicationDateTimeUtils
        {
            get;
            set;
        }
    }
}
