/*
 * Static helpers that convert date and time strings, SQL type names and range operators between
 * their string forms and the program's ValueType and RangeOperator values. The static constructor
 * fills three maps before any method runs: operator text per Selection.RangeOperator, read in both
 * directions; ValueType per upper-case SQL type name; and an empty cache of SimpleDateFormat per
 * pattern that getDateFormatter fills. Date handling uses SimpleDateFormat with Locale.US and
 * lenient parsing off. The date methods return null, or 0 for timespans, when input cannot be
 * parsed, while getDateTimeFormatString throws for an unrecognised string.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using java;
using java.lang;
using java.text;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util {
    public abstract class INAConverter : Object {
	    /// <summary>
	    /// Filled lazily by getDateFormatter, which locks on this map itself while reading or
	    /// adding.
	    /// </summary>
	    [Signature("Ljava/util/Map<Ljava/lang/String;Ljava/text/SimpleDateFormat;>;")]
	    private static Map dateFormatters ;
        
	    /// <summary>
	    /// Keys are upper case; both SQL type lookups upper-case their input with Locale.ENGLISH
	    /// before reading.
	    /// </summary>
	    [Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/base/application/base/ValueType;>;")]
	    private static HashMap sqlTypesMap ;
        
	    /// <summary>
	    /// Each operator maps to a distinct text, so the reverse scan in
	    /// convertRangeOperatorFromString finds at most one match; UNDEFINED maps to an empty
	    /// string.
	    /// </summary>
	    [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
	    [Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Selection$RangeOperator;Ljava/lang/String;>;")]
	    private static Map rangeOperatorsMap ;

	    /// <summary>
	    /// The *_FORMAT constants are SimpleDateFormat patterns; the *_PATTERN constants below are
	    /// regular expressions for String.matches, which must match the whole string.
	    /// </summary>
	    public const string STANDARD_DATE_FORMAT = "yyyy-MM-dd";

	    public const string EXTENDED_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss.SSS";

	    public const string STANDARD_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

	    public const string EXTENDED_TIME_FORMAT = "HH:mm:ss.SSS";

	    public const string STANDARD_TIME_FORMAT = "HH:mm:ss";

	    /// <summary>
	    /// In these expressions an unescaped dot matches any single character, so the separator
	    /// before the fraction is not restricted to a period.
	    /// </summary>
	    public const string DATETIME_PATTERN = "\\d\\d\\d\\d-\\d\\d-\\d\\d \\d\\d:\\d\\d:\\d\\d.\\d\\d\\d+";

	    public const string EXTENDED_DATETIME_PATTERN = "\\d{4}-\\d{2}-\\d{2}\\s\\d{2}:\\d{2}:\\d{2}.\\d+";

	    public const string STANDARD_DATETIME_PATTERN = "\\d{4}-\\d{2}-\\d{2}\\s\\d{2}:\\d{2}:\\d{2}";

	    public const string DATE_PATTERN = "\\d\\d\\d\\d-\\d\\d-\\d\\d";

	    public const string TIME_PATTERN = "\\d\\d:\\d\\d:\\d\\d";

	    public const string EXTENDED_TIME_PATTERN = "\\d\\d:\\d\\d:\\d\\d.\\d\\d\\d+";

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [SpecialName]
	    public static void cqr() {}
        
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 159, 82, 163, 108, 103, 104, 127, 51, 130, 102, 113, 104, 115, 136, 103, 105, 127, 61, 130, 99, 97 })]
	    public static string transformDate(string dateString, string fromFormat, string toFormat, bool doTimeConversion) {
		    SimpleDateFormat simpleDateFormat;
		    Date value;
		    try
		    {
			    simpleDateFormat = new SimpleDateFormat(fromFormat, Locale.US);
			    simpleDateFormat.setLenient(false);
			    value = simpleDateFormat.parse(dateString);
			    if (value == null)
			    {
				    return null;
			    }
		    }
		    catch (System.Exception e)
		    {
			    // Java exceptions are turned into null; anything that does not map to
			    // java.lang.Exception is rethrown unchanged.
			    Exception ex = (Exception) Throwable.__map(e, typeof(Exception), true);
			    if (ex == null) {
				    throw;
			    }
			    return null;
		    }

		    try
		    {
			    if (doTimeConversion)
			    {
				    Calendar calendar = Calendar.getInstance(TimeZone.getTimeZone("UTC"));
				    calendar.setTime(value);
				    // Field 14 is Calendar.MILLISECOND. The default zone's raw offset, which
				    // leaves out daylight saving, is added, so an offset of +1 hour moves the
				    // instant 3,600,000 ms later.
				    calendar.add(14, TimeZone.getDefault().getRawOffset());
				    value = calendar.getTime();
			    }
			    simpleDateFormat.applyPattern(toFormat);
			    string result = simpleDateFormat.format(value);
			    if (result == null || String.instancehelper_isEmpty(result)) {
				    return null;
			    }
			    return result;
		    }
		    catch (System.Exception e2)
		    {
			    Exception ex2 = (Exception) Throwable.__map(e2, typeof(Exception), true);
			    if (ex2 == null) {
				    throw;
			    }
		    }

		    // Reached only after a Java exception during shifting or formatting.
		    return null;
	    }

        [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 161, 25, 112, 134, 112, 134 })]
	    public static string getDateTimeFormatString(string dateTimeStr) {
		    // The extended form is tested first, and a string with a fraction never matches the
		    // standard expression. So "1234-05-06 07:08:09" gives the standard format and
		    // "1234-05-06 07:08:09.1" the extended one; anything else throws
		    // UnsupportedOperationException.
		    if (String.instancehelper_matches(dateTimeStr, INAConverter.EXTENDED_DATETIME_PATTERN)) {
			    return INAConverter.EXTENDED_DATETIME_FORMAT;
		    }
		    if (!String.instancehelper_matches(dateTimeStr, INAConverter.STANDARD_DATETIME_PATTERN)) {
			    throw Throwable.__unmap(new UnsupportedOperationException());
		    }
		    return INAConverter.STANDARD_DATETIME_FORMAT;
	    }
	
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 160, 98, 108, 102, 140 })]
	    public static long getTimespanForString(string timespan) {
		    // Parsed in UTC, so getTime yields milliseconds since midnight: "01:00:00" gives
		    // 3,600,000. parse(String) may stop before the end of the text, so a trailing fraction
		    // can be accepted by the first format. An unparseable value returns 0, the same as
		    // "00:00:00".
		    Date date = INAConverter.getDateForString((string) timespan, (string) INAConverter.STANDARD_TIME_FORMAT);
		    if (date == (Object) null) {
			    date = INAConverter.getDateForString((string) timespan, (string) INAConverter.EXTENDED_TIME_FORMAT);
		    }
		    if (date == (Object) null) {
			    return 0L;
		    }
		    return date.getTime();
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 160, 160, 110, 102, 226, 77, 114, 102, 130, 102, 102, 104, 99, 102, 105, 103, 162, 98, 98, 102, 127, 20, 106, 102, 102, 113, 146, 108, 106, 106, 127, 28, 101, 130, 110, 142, 114, 130 })]
	    public static string checkAndTransformDateFormat(string dateString, string currentFormat) {
		    // First normalises through currentFormat, then through yyyy-MM-dd itself, which also
		    // zero-pads input such as "1234-5-6" to "1234-05-06".
		    string result = INAConverter.transformDate((string) dateString, (string) currentFormat, (string) INAConverter.STANDARD_DATE_FORMAT, false);
		    if (result != null) {
			    return result;
		    }
		    result = INAConverter.transformDate((string) dateString, (string) INAConverter.STANDARD_DATE_FORMAT, (string) INAConverter.STANDARD_DATE_FORMAT, false);
		    if (result != null) {
			    return result;
		    }
		    // Fallback shapes are a four-digit year with a one- or two-digit month and day
		    // separated by dashes or slashes, or eight digits in a row; anything else returns
		    // null.
		    string testpattern = "\\d\\d\\d\\d[-/]\\d\\d?[-/]\\d\\d?";
		    string testpattern2 = "\\d\\d\\d\\d\\d\\d\\d\\d";
		    bool isDashed = String.instancehelper_matches(dateString, testpattern);
		    bool isCompact = false;
		    if (!isDashed) {
			    isCompact = String.instancehelper_matches(dateString, testpattern2);
			    if (!isCompact) {
				    return null;
			    }
		    }
		    string month;
		    string day;
		    if (isDashed) {
			    CharSequence dash;
			    dash.__ref = "-";
			    // Slashes are split on and then replaced, so "1234/5/6" yields month "5", day "6"
			    // and the return value "1234-5-6", without zero padding.
			    string split = String.instancehelper_contains(dateString, dash) ? "-" : "/";
			    string[] array = String.instancehelper_split(dateString, split);
			    month = array[1];
			    day = array[2];
			    if (String.instancehelper_equals((string) split, (object) "/")) {
				    dateString = String.instancehelper_replaceAll((string) dateString, "/", "-");
			    }
		    }
		    else {
			    if (!isCompact) {
				    return null;
			    }
			    // Compact input is cut at fixed positions: "12340506" gives month "05", day "06"
			    // and "1234-05-06".
			    month = String.instancehelper_substring(dateString, 4, 6);
			    day = String.instancehelper_substring(dateString, 6, 8);
			    dateString = new StringBuilder().append(String.valueOf(String.instancehelper_substring((string) dateString, 0, 4))).append("-").append(month).append("-").append(day).ToString();
		    }
		    int monthNumber = Integer.valueOf(month).intValue();
		    int dayNumber = Integer.valueOf(day).intValue();
		    // The month must be at most 12 and the day at most 31; the string returned is the
		    // rewritten input, not a reformatted date.
		    if (monthNumber > 12 || dayNumber > 31) {
			    return null;
		    }
		    return dateString;
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 82, 122, 123, 159, 21, 166 })]
	    public static ValueType convertMemberSQLTypeToBics(string valueType) {
		    if (INAConverter.sqlTypesMap.containsKey((object) String.instancehelper_toUpperCase((string) valueType, Locale.ENGLISH))) {
			    return (ValueType) INAConverter.sqlTypesMap.get((object) String.instancehelper_toUpperCase((string) valueType, Locale.ENGLISH));
		    }
		    
		    if (String.instancehelper_startsWith((string) String.instancehelper_toUpperCase((string) valueType, Locale.ENGLISH), "DECIMAL") || String.instancehelper_startsWith((string) String.instancehelper_toUpperCase((string) valueType, Locale.ENGLISH), "FLOAT")) {
			    return ValueType.DOUBLE;
		    }
		    return ValueType.STRING;
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 67, 122, 187 })]
	    public static ValueType convertMeasureSQLTypeToValueType(string sqlType) {
		    if (INAConverter.sqlTypesMap.containsKey((object) String.instancehelper_toUpperCase((string) sqlType, Locale.ENGLISH))) {
			    return (ValueType) INAConverter.sqlTypesMap.get((object) String.instancehelper_toUpperCase((string) sqlType, Locale.ENGLISH));
		    }
		    return ValueType.DOUBLE;
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 160, 78, 108, 112, 103, 104, 159, 51, 130, 98, 97 })]
	    public static Date getDateForString(string dateString, string format) {
		    try
		    {
			    SimpleDateFormat simpleDateFormat = new SimpleDateFormat(format, Locale.US);
			    simpleDateFormat.setTimeZone(TimeZone.getTimeZone("UTC"));
			    simpleDateFormat.setLenient(false);
			    return simpleDateFormat.parse(dateString);
		    }
		    catch (System.Exception e)
		    {
			    Exception ex = (Exception) Throwable.__map(e, typeof(Exception), true);
			    if (ex == null) {
				    throw;
			    }
		    }

		    return null;
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 161, 11, 112, 151, 113, 103 })]
	    private static SimpleDateFormat getDateFormatter(string format) {
		    // Formatters are cached per pattern in a shared static HashMap. The caller gets its
		    // own copy of the cached instance, which it may change afterwards.
		    lock (INAConverter.dateFormatters) {
			    // The lock covers both the check and the put, so two threads cannot add the same
			    // pattern twice.
			    if (!INAConverter.dateFormatters.containsKey((object) format)) {
				    INAConverter.dateFormatters.put((object) format, (object) new SimpleDateFormat(format, Locale.US));
			    }
			    SimpleDateFormat simpleDateFormat = (SimpleDateFormat) ((SimpleDateFormat) INAConverter.dateFormatters.get((object) format)).clone();
			    // The pattern is applied again so that the copy always starts from the requested
			    // pattern.
			    simpleDateFormat.applyPattern(format);
			    return simpleDateFormat;
		    }
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(24)]
	    public INAConverter() {}

	    [LineNumberTable(new byte[] { 3, 138, 234, 69, 106, 117, 117, 117, 117, 117, 117, 117, 117, 117, 117, 181, 117, 117, 117, 117, 181, 117, 117, 117, 117, 181, 117, 117, 117, 117, 117, 181, 117, 117, 117, 117, 117, 181, 181, 149 })]
	    static INAConverter() {
		    INAConverter.dateFormatters = (Map) new HashMap();
		    INAConverter.sqlTypesMap = new HashMap();
		    INAConverter.rangeOperatorsMap = (Map) new HashMap();
		    INAConverter.rangeOperatorsMap.put((object) Selection.RangeOperator.BETWEEN, (object) "BETWEEN");
		    INAConverter.rangeOperatorsMap.put((object) Selection.RangeOperator.CONTAINS_PATTERN, (object) "MATCH");
		    INAConverter.rangeOperatorsMap.put((object) Selection.RangeOperator.EQUAL, (object) "=");
		    INAConverter.rangeOperatorsMap.put((object) Selection.RangeOperator.GREATER_EQUAL, (object) ">=");
		    INAConverter.rangeOperatorsMap.put((object) Selection.RangeOperator.GREATER_THAN, (object) ">");
		    INAConverter.rangeOperatorsMap.put((object) Selection.RangeOperator.LESS_EQUAL, (object) "<=");
		    INAConverter.rangeOperatorsMap.put((object) Selection.RangeOperator.LESS_THAN, (object) "<");
		    INAConverter.rangeOperatorsMap.put((object) Selection.RangeOperator.NOT_BETWEEN, (object) "NOT_BETWEEN");
		    INAConverter.rangeOperatorsMap.put((object) Selection.RangeOperator.NOT_CONTAINS_PATTERN, (object) "NOT_MATCH");
		    INAConverter.rangeOperatorsMap.put((object) Selection.RangeOperator.NOT_EQUAL, (object) "<>");
		    INAConverter.rangeOperatorsMap.put((object) Selection.RangeOperator.UNDEFINED, (object) "");
		    // LONG and VARBINARY map to INTEGER while BIGINT maps to DOUBLE, and DATE becomes
		    // CALENDAR_DAY while TIME becomes TIMESPAN.
		    INAConverter.sqlTypesMap.put((object) "INTEGER", (object) ValueType.INTEGER);
		    INAConverter.sqlTypesMap.put((object) "LONG", (object) ValueType.INTEGER);
		    INAConverter.sqlTypesMap.put((object) "TINYINT", (object) ValueType.INTEGER);
		    INAConverter.sqlTypesMap.put((object) "SMALLINT", (object) ValueType.INTEGER);
		    INAConverter.sqlTypesMap.put((object) "VARBINARY", (object) ValueType.INTEGER);
		    INAConverter.sqlTypesMap.put((object) "TIMESTAMP", (object) ValueType.DATE_TIME);
		    INAConverter.sqlTypesMap.put((object) "TIME", (object) ValueType.TIMESPAN);
		    INAConverter.sqlTypesMap.put((object) "LONGDATE", (object) ValueType.DATE_TIME);
		    INAConverter.sqlTypesMap.put((object) "SECONDDATE", (object) ValueType.DATE_TIME);
		    INAConverter.sqlTypesMap.put((object) "DATE", (object) ValueType.CALENDAR_DAY);
		    INAConverter.sqlTypesMap.put((object) "FLOAT", (object) ValueType.DOUBLE);
		    INAConverter.sqlTypesMap.put((object) "REAL", (object) ValueType.DOUBLE);
		    INAConverter.sqlTypesMap.put((object) "DOUBLE", (object) ValueType.DOUBLE);
		    INAConverter.sqlTypesMap.put((object) "DECIMAL", (object) ValueType.DOUBLE);
		    INAConverter.sqlTypesMap.put((object) "SMALLDECIMAL", (object) ValueType.DOUBLE);
		    INAConverter.sqlTypesMap.put((object) "BIGINT", (object) ValueType.DOUBLE);
		    INAConverter.sqlTypesMap.put((object) "STRING", (object) ValueType.STRING);
		    INAConverter.sqlTypesMap.put((object) "VARCHAR", (object) ValueType.STRING);
		    INAConverter.sqlTypesMap.put((object) "NVARCHAR", (object) ValueType.STRING);
		    INAConverter.sqlTypesMap.put((object) "CLOB", (object) ValueType.STRING);
		    INAConverter.sqlTypesMap.put((object) "NCLOB", (object) ValueType.STRING);
		    INAConverter.sqlTypesMap.put((object) "ALPHANUM", (object) ValueType.STRING);
		    INAConverter.sqlTypesMap.put((object) "BOOLEAN", (object) ValueType.BOOLEAN);
		    INAConverter.sqlTypesMap.put((object) "GEOMETRY", (object) ValueType.GEOMETRY);
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(149)]
	    public static string convertRangeOperatorToString(Selection.RangeOperator rangeOperator) {
		    // An operator without an entry gives null.
		    return (string) INAConverter.rangeOperatorsMap.get((object) rangeOperator);
	    }
	    
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 109, 134, 134, 127, 2, 118, 12, 232, 69 })]
	    public static Selection.RangeOperator convertRangeOperatorFromString(string operatorString) {
		    // A null string gives EQUAL, but an unmatched string gives null. The entries are
		    // scanned linearly, so "NOT_MATCH" gives NOT_CONTAINS_PATTERN and "" gives UNDEFINED.
		    if (operatorString == null) {
			    return Selection.RangeOperator.EQUAL;
		    }
		    Iterator iterator = INAConverter.rangeOperatorsMap.entrySet().iterator();
		    while (iterator.hasNext()) {
			    MapEntry mapEntry = (MapEntry) iterator.next();
			    if (String.instancehelper_equals((string) mapEntry.getValue(), (object) operatorString)) {
				    return (Selection.RangeOperator) mapEntry.getKey();
			    }
		    }
		    return null;
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 159, 58, 99, 103, 167, 159, 21, 105, 127, 22, 130, 129, 107, 105, 127, 22, 130, 129, 107, 105, 127, 22, 130, 97, 194, 102, 113, 105, 116, 137, 107, 106, 115, 130 })]
	    public static string transformTimeStampToHANATimeZone(string timestampString, string format, bool convertToLocalTimezone) {
		    SimpleDateFormat dateFormatter = INAConverter.getDateFormatter((string) format);
		    // The copies share the cached formatter's calendar, so every later user of the same
		    // pattern keeps this setting.
		    dateFormatter.setLenient(false);
		    CharSequence target;
		    target.__ref = "T";
		    CharSequence replacement;
		    replacement.__ref = " ";
		    // Every "T" is replaced by a space so ISO-style input such as "1234-05-06T07:08:09"
		    // fits the space-separated patterns.
		    timestampString = String.instancehelper_replace((string) timestampString, target, replacement);

		    Date value;
		    try
		    {
			    value = dateFormatter.parse(timestampString);
		    }
		    catch (ParseException)
		    {
			    // If the caller's format fails, the standard format is tried and then the extended
			    // one. Each attempt changes the pattern on this caller's copy of the formatter.
			    try
			    {
				    dateFormatter.applyPattern(INAConverter.STANDARD_DATETIME_FORMAT);
				    value = dateFormatter.parse(timestampString);
			    }
			    catch (ParseException)
			    {
				    try
				    {
					    dateFormatter.applyPattern(INAConverter.EXTENDED_DATETIME_FORMAT);
					    value = dateFormatter.parse(timestampString);
				    }
				    catch (ParseException)
				    {
					    return null;
				    }
			    }
		    }
		    if (value == null) {
			    return null;
		    }

		    if (convertToLocalTimezone)
		    {
			    Calendar calendar = Calendar.getInstance(TimeZone.getTimeZone("UTC"));
			    calendar.setTime(value);
			    // This is the opposite shift of transformDate: the default zone's raw offset is
			    // subtracted, so an offset of +2 hours moves the instant 7,200,000 ms earlier.
			    calendar.add(14, -TimeZone.getDefault().getRawOffset());
			    value = calendar.getTime();
		    }
		    dateFormatter.applyPattern(INAConverter.STANDARD_DATETIME_FORMAT);
		    string result = dateFormatter.format(value);
		    if (result == null || String.instancehelper_isEmpty(result)) {
			    return null;
		    }
		    return result;
	    }
	
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [LineNumberTable(new byte[] { 122, 159, 0, 134, 198 })]
	    public static Level convertToMessageLevel(int type) {
		    // 0 gives INFO, 1 gives WARNING, and every other value, negative ones included, gives
		    // ERROR.
		    switch (type) {
			    case 0:
				    return Level.INFO;
			    case 1:
				    return Level.WARNING;
			    default:
				    return Level.ERROR;
		    }
	    }
    }
}
