/*
 * Builds formatters for calendar days, date-times, booleans, doubles, integers and time spans,
 * each configured from the description object that initialization stores. initialization must run
 * before any create method, because all of them except the boolean one read masks, locale, time
 * zone or number symbols from that description. The create methods are explicit interface
 * implementations, so callers reach them only through IFormatterFactory. Each call returns a new
 * formatter instance, and isApplicable accepts any description.
 */
using System;

using java;

using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.application.formatter.impl.csharp;

namespace dramevel.ip.bi.@base.application.formatter.impl
{
    public class FormatterFactory : IFormatterFactory, IObjectTypeSupport
    {
        private IFormatterFactoryObjectDescription description;

        ICalendarDayFormatter IFormatterFactory.createCalendarDayFormatter()
        {
            return new csharp.CalendarDayFormatter(this.description.getDateFormatMask());
        }

        IDateTimeFormatter IFormatterFactory.createDateTimeFormatter()
        {
            return new csharp.DateTimeFormatter(this.description.getDateTimeFormatMask(), this.description.getLocale(), this.description.getTimeZone());
        }

        IBooleanFormatter IFormatterFactory.createBooleanFormatter()
        {
            return new csharp.BooleanFormatter();
        }

        INumberFormatterBase IFormatterFactory.createDoubleFormatter()
        {
            // Doubles and integers share one formatter class. The ValueType argument decides which
            // number styles its parse methods accept and whether parseObject boxes a Long or a
            // Double.
            return new csharp.NumberFormatter(@base.ValueType.DOUBLE, this.description.getNumberDecimalSymbol(), this.description.getNumberGroupingSymbol());
        }

        INumberFormatterBase IFormatterFactory.createIntegerFormatter()
        {
            return new csharp.NumberFormatter(@base.ValueType.INTEGER, this.description.getNumberDecimalSymbol(), this.description.getNumberGroupingSymbol());
        }

        ITimeSpanFormatter IFormatterFactory.createTimeSpanFormatter()
        {
            return new csharp.TimespanFormatter(this.description.getTimeFormatMask(), this.description.getLocale());
        }

        public IObjectDescription getObjectDescription()
        {
            return this.description;
        }

        public void initialization(IObjectDescription iod)
        {
            // The cast throws InvalidCastException for a description of another type. A null
            // description is stored as null, and later create calls then throw when they read from
            // it.
            this.description = (IFormatterFactoryObjectDescription)iod;
        }

        public bool isApplicable(IObjectDescription iod)
        {
            return true;
        }
    }
}
