/*
 * Tests of the query engine's helpers. They parse stored day and date-time strings into GMT
 * milliseconds, merge ordered unique storages, unescape numeric character entities, and drop cache
 * entries by their attribute maps. FormatterFactory is set up from a description object before its
 * time span and date formatters are used, and RsbolConverter turns time spans into a packed
 * integer and back. Constant lookup by name and Version equality are checked the way a HashSet
 * relies on them.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.cache.impl;
using dramevel.ip.bi.@base.service.formatter.impl;
using dramevel.ip.bi.util;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using Xunit;
using Version = dramevel.ip.bi.@base.application.service.version.impl.Version;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// The query engine's helpers for stored day strings, ordered storages and number entities;
    /// its cache, its date and time span formatters, and its constants and versions as lookups and
    /// hash sets take them.
    /// </summary>
    public class UtilTests
    {
        [Fact]
        public void ADayStringIsReadAsMidnightGmt()
        {
            // 2024-01-05 00:00 GMT, and 01:30:00 later for the day with a time of day.
            Assert.Equal(1704412800000L, TimeUtils.stringToCalendarDay("20240105").getTime());
            // The two values differ by 5,400,000 milliseconds, which is 90 minutes.
            Assert.Equal(1704418200000L, TimeUtils.stringToDateTime("20240105 013000").getTime());
            // With null as its first argument, the converter gives the same instant as TimeUtils.
            Assert.Equal(1704418200000L, DateTimeConverter.stringToDateTime(null, "20240105 013000").getTime());
        }

        [Fact]
        public void AMergedStorageKeepsItsOrderWhenAKeyIsAlreadyThere()
        {
            var strings = new OrderedUniqueStringStorage();
            strings.addElement("a", "1");
            strings.addElement("b", "2");
            var mergedStrings = new OrderedUniqueStringStorage();
            mergedStrings.addElement("b", "3");
            mergedStrings.addElement("c", "4");
            // The result b, c, a shows that the merged keys are inserted as a block at position 0,
            // and that the b already present is moved there rather than repeated. Which value b
            // keeps is not checked.
            strings.insertStorageAt(mergedStrings, 0);
            // The typed empty array only fixes the element type of the returned key array.
            Assert.Equal(new[] { "b", "c", "a" }, strings.toKeyArray(new string[0]));

            var objects = new OrderedUniqueObjectStorage();
            objects.addElement("a", "1");
            objects.addElement("b", "2");
            var mergedObjects = new OrderedUniqueObjectStorage();
            mergedObjects.addElement("b", "3");
            mergedObjects.addElement("c", "4");
            objects.insertStorageAt(mergedObjects, 0);
            Assert.Equal(new object[] { "b", "c", "a" }, objects.toKeyArray());
        }

        [Fact]
        public void TextAroundAMarkerThatIsNoEntityIsKept()
        {
            // The two markers with no digits are left as text, while the decimal entity 65 becomes
            // the letter A.
            Assert.Equal("Q&#x; 5 &#A; A", StringUtils.unEscapeUnicodeNumberEntities("Q&#x; 5 &#A; &#65;"));
        }

        [Fact]
        public void RemovingByAttributesDropsOnlyTheEntriesThatHaveThem()
        {
            var cache = new DefaultCache();
            var january = new java.util.HashMap();
            january.put("MONTH", "01");
            var february = new java.util.HashMap();
            february.put("MONTH", "02");
            // Each entry has a cache name, a key array, a value and its own attribute map.
            cache.put("SALES", new[] { "0CALMONTH", "01" }, "January", january);
            cache.put("SALES", new[] { "0CALMONTH", "02" }, "February", february);

            // Removal is by an attribute map, and the entry whose month is 02 does not match it,
            // so that entry stays.
            cache.remove("SALES", january);

            Assert.Null(cache.get("SALES", new[] { "0CALMONTH", "01" }));
            Assert.Equal("February", cache.get("SALES", new[] { "0CALMONTH", "02" }));
        }

        [Fact]
        public void ATimeSpanOfADayOrMoreShowsItsTotalHours()
        {
            var description = new FormatterFactoryObjectDescriptionExt();
            description.setNumberDecimalSymbol('.');
            description.setNumberGroupingSymbol(',');
            description.setTimeFormatMask("HH:mm:ss");
            description.setLocale(java.util.Locale.US);
            var factory = new FormatterFactory();
            factory.initialization(description);

            // 26 hours, 2 minutes and 3 seconds.
            Assert.Equal("26:02:03", factory.createTimeSpanFormatter().formatObject(new java.lang.Long(93723000L)));
        }

        [Fact]
        public void ATimeSpanOfSixtyHoursOrMoreKeepsItsHoursInTheBackendsHhmmssForm()
        {
            // 61 hours, 2 minutes and 3 seconds.
            long span = 219723000L;
            // 61 × 3,600,000 + 120,000 + 3,000 = 219,723,000 ms. Packing it as hours × 10,000 +
            // minutes × 100 + seconds gives 610,203.
            Assert.Equal(610203, RsbolConverter.timeSpanToInt(span));
            Assert.Equal(span, RsbolConverter.intToTimeSpan(RsbolConverter.timeSpanToInt(span)));
            // 700 hours, past what milliseconds in an int hold.
            Assert.Equal(2520000000L, RsbolConverter.intToTimeSpan(7000000));
        }

        [Fact]
        public void AnEmptyDateShowsItsMaskWithZeros()
        {
            var description = new FormatterFactoryObjectDescriptionExt();
            description.setDateTimeFormatMask("dd.MM.yyyy HH:mm:ss.SSS");
            description.setLocale(java.util.Locale.US);
            description.setTimeZone(java.util.TimeZone.getTimeZone("GMT"));
            var factory = new FormatterFactory();
            factory.initialization(description);

            // A null value is formatted as the mask with every field zero.
            Assert.Equal("00.00.0000 00:00:00.000", factory.createDateTimeFormatter().format(null));
        }

        [Fact]
        public void AServiceCreationResultIsFoundByTheNameOfItsConstant()
        {
            // Same: the lookup returns the constant instance itself, not a copy equal to it.
            Assert.Same(ServiceCreationResult.NO_APPLICABLE_PREPARATION, ServiceCreationResult.get("NO_APPLICABLE_PREPARATION"));
        }

        [Fact]
        public void VersionsOfOneReleaseAndPatchLevelAreOneEntryOfAHashSet()
        {
            var versions = new java.util.HashSet();
            // The two versions share the first two arguments and the flag but differ in the third
            // and fourth. A set size of 1 shows that Equals and the hash code ignore those two.
            versions.add(new Version("750", "0010", "BW", "SP 10", true));
            versions.add(new Version("750", "0010", "BW/4HANA", null, true));

            Assert.Equal(1, versions.size());
        }
    }
}
