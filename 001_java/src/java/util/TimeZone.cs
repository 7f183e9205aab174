using System;
using Java.runtime;
using IKVM.Attributes;

namespace java.util
{
    using java.lang;
    using java.text;

    /// <summary>
    /// TimeZone represents a time zone offset, and also figures out daylight savings.
    /// 
    /// 
    /// Typically, you get a TimeZone using getDefault which creates a TimeZone based on the
    /// time zone where the program is running. For example, for a program running in Japan,
    /// getDefault creates a TimeZone object based on Japanese Standard Time.
    /// </summary>
    public class TimeZone : java.lang.Object, java.lang.Cloneable.__Interface
    {
    public const int SHORT = 1;
    public const int LONG = 0;

    /// <summary>
        /// The TimeZone returned by getDefault until it is explicitly set.
        /// </summary>
        private static TimeZone DEFAULT_TIME_ZONE;

    /// <summary>
        /// The unique identifier of this TimeZone.
        /// </summary>
        private string ID;

    /// <summary>
        /// The number of milliseconds away from GMT at which this TimeZone
        /// starts. value may change due to changes in daylight savings.
        /// </summary>
        protected int rawOffsetMillis;

        /// <summary>
        /// This TimeZone's unique ID to actual instance "cache".
        /// </summary>
        private static Map AVAILABLE_TIME_ZONES ;

        // Preregister frequently used TimeZone implementations.
        static TimeZone() {
        // These shared instances are returned by getTimeZone, so mutating one, for example through
        // setRawOffset, affects every caller that looks it up.
        AVAILABLE_TIME_ZONES = new HashMap();
            AVAILABLE_TIME_ZONES.put("GMT",  new CustomTimeZone("GMT", 0));
            AVAILABLE_TIME_ZONES.put("UTC",  new CustomTimeZone("UTC", 0));
            // LOCAL computes its raw offset once, at type initialisation.
            AVAILABLE_TIME_ZONES.put("LOCAL",  new LocalTimeZone());
        }


        /// <summary>
        /// Constructs a new, initialized TimeZone.
        /// </summary>
        public TimeZone()
        {
        }
        /// <summary>
        /// Returns the zone offset in milliseconds for the specified date and time. The offset
        /// includes daylight savings, if applicable.
        /// </summary>
        /// <returns>the timezone offset in milliseconds.
        /// </returns>
        public virtual int getOffset(int era, int year, int month, int day, int dayOfWeek, int milliseconds) {
            throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.TimeZone", "getOffset(int era, int year, int month, int day, int dayOfWeek, int milliseconds)", "This method will be reverted to abstract. Call it on a child class.");
            }

        /// <summary>
        /// Returns the zone offset in milliseconds for the specified time. The offset includes
        /// daylight savings, if applicable.
        /// 
        /// </summary>
        /// <param name="date">
        /// the time to get the offset.
        /// 
        /// </param>
        /// <returns>the timezone offset in milliseconds.
        /// </returns>
        public virtual int getOffset(long date)
        {
            // Subclasses must override getRawOffset, inDaylightTime and, when daylight time is
            // used, useDaylightTime, because the base versions throw.
            int offset = getRawOffset();
            if (inDaylightTime(new Date(date)))
            {
                offset += getDSTSavings();
            }
            return offset;
        }


        /// <summary>
        /// Sets the raw GMT offset (excluding daylight savings) of this TimeZone.
        /// 
        /// </summary>
        public virtual void setRawOffset(int offsetMillis)
        {
            throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.TimeZone", "setRawOffset(int offsetMillis)", "This method will be reverted to abstract. Call it on a child class.");
        }


        /// <summary>
        /// Gets the TimeZone's raw GMT offset (i.e., the number of milliseconds to add to GMT to
        /// get local time, before taking daylight savings time into account).
        /// </summary>
        public virtual int getRawOffset()
        {
            throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.TimeZone", "getRawOffset()", "This method will be reverted to abstract. Call it on a child class.");
        }


        /// <summary>
        /// Gets the ID of this TimeZone.
        /// </summary>
        public virtual string getID() {
            return ID;
        }


        /// <summary>
        /// Sets the ID of this TimeZone to be the specified value. This does not change any
        /// other state.
        /// 
        /// </summary>
        /// <param name="ID">The new time zone ID.
        /// 
        /// </param>
        public virtual void setID(string ID)
        {
            if (ID == null)
            {
                throw new java.lang.NullPointerException();
            }
            this.ID = ID;
        }

        public string getDisplayName()
        {
                return getDisplayName(false, 0, Locale.getDefault());

        }

        public string getDisplayName(bool daylight, int style)
        {
            return getDisplayName(daylight, style, Locale.getDefault());

        }

        public string getDisplayName(Locale locale)
        {
            return getDisplayName(false, 0, locale); 
        }

        public virtual string getDisplayName(bool daylight, int style, Locale locale)
        {
            return "";
        }

        public virtual int getDSTSavings() {
            if (useDaylightTime()) {
                // Assumes a fixed one-hour daylight saving shift (3600000 ms) whenever the zone
                // uses daylight time.
                return 3600000;
            }
            return 0;
        }

        public virtual bool useDaylightTime()
        {
            throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.TimeZone", "useDaylightTime()", "This method will be reverted to abstract. Call it on a child class.");
        }

        /// <summary>
        /// Returns {@code true} if this TimeZone is currently in daylight savings,
        /// {@@code false} if it isn't.
        /// </summary>
        public virtual bool inDaylightTime(Date date)
        {
            throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.TimeZone", "inDaylightTime(Date date)", "This method will be reverted to abstract. Call it on a child class.");
        }


        /// <summary>
        /// Returns the time zone with the given ID, or GMT if no such time zone is known.
        /// </summary>
        public static TimeZone getTimeZone(string ID) {
            TimeZone timeZone = (TimeZone) AVAILABLE_TIME_ZONES.get(ID);
            if (timeZone != null) {
                return timeZone;
            }

             // The normalized form is always "GMT±hh:mm", so the fixed positions 4–5 hold the
             // hours and 7–8 hold the minutes.
             string timeZoneId = normalizeID(ID);
            if (timeZoneId != null)
            {
                int hours;
                int.TryParse(timeZoneId.Substring(4, 2), out hours);
                int minutes;
                int.TryParse(timeZoneId.Substring(7, 2), out minutes);
                // For example, "GMT+05:30" gives (5*60+30)*60*1000 = 19800000 ms.
                int rawOffset = (hours * 60 + minutes) * 60 * 1000;
                if (timeZoneId[3] == '-')
                {
                    rawOffset = -rawOffset;
                }
                // A new instance is created on each call, and it is not added to the registry.
                return new CustomTimeZone(timeZoneId, rawOffset);
            }

        // return default timezone
        return (TimeZone) AVAILABLE_TIME_ZONES.@get("GMT");
        }


            /// <summary>
        /// Normalizes a given time zone ID.
        /// </summary>
        private static string normalizeID(string ID)
        {
            if (ID == null)
            {
                return null;
            }

            // Supports "GMT(+|-)hh:mm", "GMT(+|-)hhmm" and "GMT(+|-)hh".
            if (!ID.StartsWith("GMT"))
            {
                return null;
            }
            int sign = 0;
            // Rejects "GMT" alone as well as IDs with no explicit sign after GMT.
            if (ID.Length >= 4)
            {
                char signChar = ID[3];
                if (signChar == '+')
                {
                    sign = 1;
                }
                else if (signChar == '-')
                {
                    sign = -1;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
            int hours = 0;
            int minutes = 0;

            int colon = ID.IndexOf(':');
            if (colon > -1)
            {
                // the hours are the characters between the sign and the colon,
                // the minutes follow the colon
                string hourString = ID.Substring(4, colon - 4);

                // Everything after the colon is taken as the minutes, so the range check below is
                // what bounds it.
                string minuteString = ID.Substring(colon + 1);

                if (hourString.Length < 1 || minuteString.Length < 1)
                {
                    return null;
                }
                if (!int.TryParse(hourString, out hours))
                {
                    return null;
                }

                if (!int.TryParse(minuteString, out minutes))
                {
                    return null;
                }
            }
            else
            {
                //pick out the final string and check if they are all digits
                string digits = ID.Substring(4);
                int value;
                // short hour or two minutes without :
                if (!int.TryParse(digits, out value))
                {
                    return null;
                }
                // With more than two digits, "0530" gives 530, which is 5 hours and 30 minutes.
                // "030" gives 30, which is read as minutes only.
                if (digits.Length > 2)
                {
                    if (value >= 100)
                    {
                        hours = value/100;
                        minutes = value%100;
                    }
                    else
                    {
                        minutes = value;
                    }
                }
                else
                {
                    // One or two digits are hours, so "GMT+5" becomes "GMT+05:00".
                    hours = value;
                }
            }

            // range check hours and minutes
            bool validHour = hours >= 0 && !(hours > 23);
            bool validMinute = minutes >= 0 && !(minutes > 59);
            if (!validHour || !validMinute)
            {
                return null;
            }

            // generate normalized time zone ID
            var sb = new System.Text.StringBuilder(9);
            sb.Append("GMT");

            if (sign > 0)
            {
                sb.Append("+");
            }
            else
            {
                sb.Append("-");
            }
            if (hours < 10)
            {
                sb.Append("0");
            }
            sb.Append(hours.ToString());

            sb.Append(":");

            if (minutes < 10)
            {
                sb.Append("0");
            }
            sb.Append(minutes.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Returns an array holding the IDs of the predefined TimeZones.
        /// </summary>
        public static string[] getAvailableIDs() {
            var keys = AVAILABLE_TIME_ZONES.keySet();
            // The typed empty array makes toArray return a string[] that can be cast.
            object[] array = new string[0];
            return (string[])keys.toArray(array);
        }

        /// <summary>
        /// Returns an array of time zone IDs matching the given offset.
        /// </summary>
        public static string[] getAvailableIDs(int rawOffset) {            
            List keys = new ArrayList();
            Iterator iterator = AVAILABLE_TIME_ZONES.keySet().iterator();
            while (iterator.hasNext()) {
                string key = (string) iterator.next();
                // Only preregistered zones are considered. LOCAL matches only if its captured
                // offset equals the given offset.
                if (((TimeZone) AVAILABLE_TIME_ZONES.@get(key)).getRawOffset() == rawOffset) {
                    keys.@add(key);
                }
            }
            object[] array = new string[0];
            return (string[])keys.toArray(array);
        }

        /// <summary>
        /// Returns the client's default time zone. This is the time zone the host environment
        /// is in, or GMT if that can't be determined.
        /// </summary>
        public static TimeZone getDefault() {
            // The default is created lazily without locking, so concurrent first calls may each
            // create an instance. The last one stored wins.
            if (DEFAULT_TIME_ZONE == null) {
                DEFAULT_TIME_ZONE = new LocalTimeZone();
            }
            return DEFAULT_TIME_ZONE;
        }

        /// <summary>
        /// Sets the client's default time zone.
        /// </summary>
        public static void setDefault(TimeZone zone) {
            if (zone == null) {
                // Passing null resets the default to a new local zone instead of clearing it.
                zone = new LocalTimeZone();
            }
            DEFAULT_TIME_ZONE = zone;
        }

        /// <summary>
        /// Returns true if this time zone has the same rules (offset, and daylight savings
        /// rules) as another.
        /// </summary>
        public virtual bool hasSameRules( TimeZone other) {
            if (other == null)
            {
                return false;
            }

            if (getRawOffset() != other.getRawOffset())
            {
                return false;
            }

            // Compares only whether daylight time is used, not the transition dates.
            if (useDaylightTime()!=other.useDaylightTime())
            {
                return false;
            }
            return true;
        }

        [NameSig("clone", "()Ljava.lang.Object;")]
        [Modifiers(Modifiers.Public)]
        public virtual object Clone()
        {
            // The clone is shallow. The ID and offset are copied again explicitly.
            TimeZone timezone = (TimeZone)java.lang.Object.instancehelper_clone(this);
            timezone.ID = this.ID;
            timezone.rawOffsetMillis = this.rawOffsetMillis;
            return timezone;
        }

        /// <summary>
        /// This constructor does not set the ID or the offset, so getID returns null.
        /// </summary>
        public TimeZone(System.TimeZone timeZone) {
            this.mTimeZone = timeZone;
        }

        System.TimeZone mTimeZone;
        public System.TimeZone toCsharpTimeZoneInfo() {
            return mTimeZone;
        }
    }
}
