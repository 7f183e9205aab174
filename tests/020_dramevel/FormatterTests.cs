/*
 * Checks the formatters a FormatterFactory creates once it has been initialised with one
 * FormatterFactoryObjectDescription: comma as decimal symbol, dot as grouping symbol, dd.MM.yyyy
 * dates and HH:mm:ss times. Each formatter writes Java boxed values to text with formatObject and
 * reads them back with parseObject, which throws ParseException on text that does not fit. Factory
 * builds a new factory on every call, so the tests share no formatter state.
 */
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.formatter.impl;
using Xunit;
using FormatterFactory = dramevel.ip.bi.@base.application.formatter.impl.FormatterFactory;

namespace Program.Tests.Dramevel020
{
    /// <summary>
    /// The formatters the engine takes from its formatter factory object type, made from the
    /// settings of one description.
    /// </summary>
    public class FormatterTests
    {
        private static IFormatterFactory Factory()
        {
            var description = new FormatterFactoryObjectDescription();
            description.setNumberDecimalSymbol(',');
            description.setNumberGroupingSymbol('.');
            description.setDateFormatMask("dd.MM.yyyy");
            description.setTimeFormatMask("HH:mm:ss");
            // The locale is US while the symbols are set the other way round; the expected 1.234,5
            // shows that the explicit symbols override the locale's.
            description.setLocale(java.util.Locale.US);
            var factory = new FormatterFactory();
            // The factory takes the description's settings in initialization, and the create
            // methods are called only after it.
            factory.initialization(description);
            return factory;
        }

        [Fact]
        public void NumbersAreWrittenWithTheDescriptionsSymbolsAndReadBack()
        {
            var doubles = Factory().createDoubleFormatter();
            var integers = Factory().createIntegerFormatter();

            // 1234.5 is written as 1.234,5, with a dot between the thousands and a comma before
            // the fraction; parsing that text gives 1234.5 back.
            Assert.Equal("1.234,5", doubles.formatObject(new java.lang.Double(1234.5)));
            Assert.Equal(1234.5, ((java.lang.Double)doubles.parseObject("1.234,5")).doubleValue());
            Assert.Equal("-1.234", integers.formatObject(new java.lang.Long(-1234)));
            Assert.Equal(-1234L, ((java.lang.Long)integers.parseObject("-1.234")).longValue());
            // The integer formatter rejects a comma fraction rather than cutting 12,5 down to 12.
            Assert.Throws<ParseException>(() => integers.parseObject("12,5"));
        }

        [Fact]
        public void TimeSpansAndDaysFollowTheirMasks()
        {
            var factory = Factory();
            var timeSpans = factory.createTimeSpanFormatter();
            var days = factory.createCalendarDayFormatter();

            // 26 hours, 2 minutes and 3 seconds: the hours are the total hours.
            Assert.Equal("26:02:03", timeSpans.formatObject(new java.lang.Long(93723000L)));
            // -90000 ms is minus 1 minute 30 seconds: a leading minus sign, then zero hours.
            Assert.Equal("-00:01:30", timeSpans.formatObject(new java.lang.Long(-90000L)));
            // 01:02:03 reads back as 3600000 + 120000 + 3000 = 3723000 ms.
            Assert.Equal(3723000L, ((java.lang.Long)timeSpans.parseObject("01:02:03")).longValue());

            var day = (java.util.Date)days.parseObject("24.12.2023");
            Assert.Equal("24.12.2023", days.formatObject(day));
            // Text that does not follow the dd.MM.yyyy mask is refused.
            Assert.Throws<ParseException>(() => days.parseObject("2023-12-24"));
        }

        [Fact]
        public void BooleansAreReadInEitherCase()
        {
            var booleans = Factory().createBooleanFormatter();

            // Upper-case TRUE parses to a boxed true; false is written back as False, with a
            // capital F.
            Assert.Equal(true, booleans.parseObject("TRUE"));
            Assert.Equal("False", booleans.formatObject(booleans.parseObject("false")));
            Assert.Throws<ParseException>(() => booleans.parseObject("X"));
        }
    }
}
