/*
 * Implements a time zone from the exporting and table parameters of a remote function call: the
 * ID, description, raw offset and daylight shift come from exporting parameters, with both offsets
 * converted from seconds to milliseconds. Daylight intervals are kept per year in three parallel
 * arrays indexed together and bounded by dstFillCounter. When the variable rule table is empty,
 * the constructor fills them from the fixed table. Otherwise inDaylightTime computes a year's
 * interval on first request from the best matching variable rule and caches it. getOffset builds a
 * date and asks inDaylightTime whether to add the daylight shift, and both methods reuse lazily
 * created calendar fields.
 */
namespace dramevel.ip.bi.@base.application.service.impl.application{
    using System;
    using dramevel.ip.bi.@base.application.service.rfcproxy;
    using java;
    using java.lang;
    using java.util;
    
    public class BWMasterSystemTimeZone : java.util.TimeZone
    {
        /// <summary>
        /// Number of filled slots in dstYear, dstFrom and dstTo; the constructor and the lazy cache
        /// in inDaylightTime both append at this index.
        /// </summary>
        int dstFillCounter = 0;
        private readonly java.util.TimeZone gmtZone = java.util.TimeZone.getTimeZone("GMT");
        private readonly string displayName = null;
        private readonly int shift; 
        private readonly int dstShift;
        IRfcTable dstVariable = null;
        int[] dstYear = null;
        long[] dstFrom = null;
        long[] dstTo = null;

        Calendar offsetCalculatorCalender = null;
        Calendar dstCalculatorCalender = null;

        private const long serialVersionUID = -7496659308886326447L;

        public BWMasterSystemTimeZone(IRfcFunction getSessionPropFunction)
        {
            IRfcStructure exportingParameters = getSessionPropFunction.getExportingParameters();
            setID(exportingParameters.getString("E_TIME_ZONE"));
            displayName = exportingParameters.getString("E_TIME_ZONE_DESC");
            // Seconds times 1000, so 3600 becomes 3600000 milliseconds.
            shift = exportingParameters.getInt("E_TIME_ZONE_SHIFT") * 1000;
            dstShift = exportingParameters.getInt("E_TIME_ZONE_DST_SHIFT") * 1000;
            if (dstShift != 0)
            {
                IRfcStructure tablesParameters = getSessionPropFunction.getTablesParameters();
                dstVariable = tablesParameters.getTable("E_T_TIME_ZONE_DST_VAR");
                if (dstVariable.size() == 0)
                {
                    IRfcTable dstFixed = tablesParameters.getTable("E_T_TIME_ZONE_DST_FIX");
                    dstYear = new int[dstFixed.size()];
                    dstFrom = new long[dstYear.Length];
                    dstTo = new long[dstYear.Length];
                    dstFixed.beforeFirstRow();
                    while (dstFixed.nextRow())
                    {
                        dstYear[dstFillCounter] = dstFixed.getInt("YEARACT");
                        // Local start date plus start time minus the raw offset gives a GMT
                        // instant; with a shift of one hour, a 02:00 local start is stored as
                        // 01:00 GMT.
                        dstFrom[dstFillCounter] = 
                            dstFixed.getCalendarDay("DATEFROM").getTime() +  
                            dstFixed.getTimeSpan("TIMEFROM") - shift;
                        // The end also subtracts dstShift because the end time is read in daylight
                        // local time: 03:00 local with both offsets at one hour is stored as 01:00
                        // GMT.
                        dstTo[dstFillCounter] = 
                            dstFixed.getCalendarDay("DATETO").getTime() +  
                            dstFixed.getTimeSpan("TIMETO") - shift - dstShift;
                        dstFillCounter++;
                    }
                }
            }
        }

        public override bool inDaylightTime(Date date)
        {
            if (!useDaylightTime())
                return false;
            // The calendar is set to GMT, so the year lookup and the reference instant match the
            // GMT-based interval bounds.
            if (dstCalculatorCalender == null)
            {
                dstCalculatorCalender = Calendar.getInstance();
                dstCalculatorCalender.setTimeZone(gmtZone);
            }
            dstCalculatorCalender.setTime(date);
            int year = dstCalculatorCalender.get(Calendar.YEAR);
            long referenceDstTime = dstCalculatorCalender.getTime().getTime();
            int position = -1;

            // Linear search of the cache; the first slot holding the year wins.
            if (dstFillCounter > 0)
            {
                for (int i = 0; i < dstFillCounter; i++)
                {
                    if (dstYear[i] == year)
                    {
                        position = i;
                        break;
                    }
                }
            }
            // Chooses the row with the largest YEARFROM not after the year, stopping early on an
            // exact match; rows from 1990 and 2007 give 2007 for the year 2010, and a YEARFROM of
            // 0 never qualifies.
            if (position < 0 && dstVariable != null)
            {
                int dstVariablePosition = -1;
                int maxYearFromTillNow = 0;
                int rowCounter = 0;
                // Find the latest rule row in the variable table that is valid for the year
                dstVariable.beforeFirstRow();
                while (dstVariable.nextRow())
                {
                    int variableYear = dstVariable.getInt("YEARFROM");
                    if (variableYear <= year && variableYear > maxYearFromTillNow)
                    {
                        dstVariablePosition = rowCounter;
                        maxYearFromTillNow = variableYear;
                        if (variableYear == year)
                            break;
                    }
                    rowCounter++;
                }
                // No applicable rule: the answer is false and nothing is cached for this year.
                if (dstVariablePosition < 0)
                {
                    return false;
                }
                // resize it
                if (dstFillCounter == 0)
                {
                    // The first lazily cached year allocates 40 slots, and full arrays grow by 40
                    // with their contents copied, so fixed-table entries stay at their indexes.
                    dstYear = new int[40];
                    dstFrom = new long[40];
                    dstTo = new long[40];
                }
                else if (dstFillCounter >= dstYear.Length)
                {
                    int newSize = dstYear.Length + 40;
                    int[] newDstYearArray = new int[newSize];
                    System2.arraycopy(dstYear, 0, newDstYearArray, 0, dstYear.Length);
                    dstYear = newDstYearArray;
                    long[] newDstFromArray = new long[newSize];
                    System2.arraycopy(dstFrom, 0, newDstFromArray, 0, dstFrom.Length);
                    dstFrom = newDstFromArray;
                    long[] newDstToArray = new long[newSize];
                    System2.arraycopy(dstTo, 0, newDstToArray, 0, dstTo.Length);
                    dstTo = newDstToArray;
                }
                dstVariable.setRow(dstVariablePosition);
                position = dstFillCounter++;
                dstYear[position] = year;
                // MONTHFROM is 1-based, while Calendar months start at 0.
                int month = dstVariable.getInt("MONTHFROM") - 1;
                // Time of day is zeroed so TIMEFROM can be added as an offset, and the year of the
                // requested date is kept.
                dstCalculatorCalender.set(Calendar.HOUR_OF_DAY, 0);
                dstCalculatorCalender.set(Calendar.MINUTE, 0);
                dstCalculatorCalender.set(Calendar.SECOND, 0);
                dstCalculatorCalender.set(Calendar.MONTH, month);
                dstCalculatorCalender.set(Calendar.DAY_OF_WEEK, dstVariable.getInt("WEEKDFROM"));
                dstCalculatorCalender.set(Calendar.DAY_OF_WEEK_IN_MONTH, dstVariable.getInt("WEEKDCFROM"));
                // A weekday ordinal past the month's end, such as a fifth Sunday in a month that
                // has four, rolls the calendar into the next month; the retry takes the previous
                // ordinal instead.
                if (dstCalculatorCalender.get(Calendar.MONTH) != month)
                {
                    dstCalculatorCalender.set(Calendar.MONTH, month);
                    dstCalculatorCalender.set(Calendar.DAY_OF_WEEK, dstVariable.getInt("WEEKDFROM"));
                    dstCalculatorCalender.set(Calendar.DAY_OF_WEEK_IN_MONTH, dstVariable.getInt("WEEKDCFROM") - 1);
                }
                dstFrom[position] = dstCalculatorCalender.getTime().getTime() + dstVariable.getTimeSpan("TIMEFROM") - shift;

                // The end boundary reuses the same calendar, so it keeps the requested year and
                // the zeroed time.
                month = dstVariable.getInt("MONTHTO") - 1;
                dstCalculatorCalender.set(Calendar.MONTH, month);
                dstCalculatorCalender.set(Calendar.DAY_OF_WEEK, dstVariable.getInt("WEEKDTO"));
                dstCalculatorCalender.set(Calendar.DAY_OF_WEEK_IN_MONTH, dstVariable.getInt("WEEKDCTO"));
                if (dstCalculatorCalender.get(Calendar.MONTH) != month)
                {
                    dstCalculatorCalender.set(Calendar.MONTH, month);
                    dstCalculatorCalender.set(Calendar.DAY_OF_WEEK, dstVariable.getInt("WEEKDTO"));
                    dstCalculatorCalender.set(Calendar.DAY_OF_WEEK_IN_MONTH, dstVariable.getInt("WEEKDCTO") - 1);
                }
                dstTo[position] = dstCalculatorCalender.getTime().getTime() + dstVariable.getTimeSpan("TIMETO") - shift - dstShift;

            }
            if (position < 0)
                return false;
            // A start later than the end means the interval wraps the year end, so daylight time
            // is everything outside [to, from): with a start in October and an end in April, a
            // January instant is before the end and returns true.
            if (dstFrom[position] > dstTo[position])
            {
                if (referenceDstTime < dstFrom[position] && referenceDstTime >= dstTo[position])
                    return false;
                else
                    return true;
            }
            else
            {
                if (referenceDstTime >= dstFrom[position] && referenceDstTime < dstTo[position])
                    return true;
                else
                    return false;
            }
        }

        public override bool useDaylightTime()
        {
            if (dstShift != 0)
                return true;
            else
                return false;
        }

        public override int getRawOffset()
        {
            return shift;
        }

        public override int getDSTSavings()
        {
            return dstShift;
        }

        /// <summary>
        /// Has no effect, so getRawOffset keeps returning the constructor value.
        /// </summary>
        public override void setRawOffset(int offsetMillis)
        {
        }

        /// <summary>
        /// The calendar is cleared so that fields not passed in keep their defaults and nothing is
        /// left over from an earlier call.
        /// </summary>
        public override int getOffset(int era, int year, int month, int day, int dayOfWeek, int milliseconds)
        {
            if (offsetCalculatorCalender == null)
            {
                offsetCalculatorCalender = Calendar.getInstance();
            }
            offsetCalculatorCalender.clear();
            offsetCalculatorCalender.set(Calendar.ERA, era);
            offsetCalculatorCalender.set(Calendar.YEAR, year);
            offsetCalculatorCalender.set(Calendar.MONTH, month);
            offsetCalculatorCalender.set(Calendar.DAY_OF_MONTH, day);
            offsetCalculatorCalender.set(Calendar.DAY_OF_WEEK, dayOfWeek);
            offsetCalculatorCalender.set(Calendar.MILLISECOND, milliseconds);
            // Raw offset plus the daylight shift when it applies: 3600000 plus 3600000 gives
            // 7200000 in summer.
            int resultOffset = shift;
            if (inDaylightTime(offsetCalculatorCalender.getTime()))
                resultOffset += dstShift;
            return resultOffset;
        }

        /// <summary>
        /// Returns the same description whatever the daylight flag, style or locale.
        /// </summary>
        public override string getDisplayName(bool daylight, int style, Locale locale)
        {
            return displayName;
        }

        public override object clone()
        {
            return base.Clone();
        }
    }
}
