/*
 * Declares a factory that creates formatters for date-times, calendar days, booleans, time spans,
 * integers and doubles. The integer and double methods share the INumberFormatterBase return type.
 * OBJECT_FACTORY_OBJECT_TYPE ties the key FORMATTER_FACTORY to the interface and its description
 * class.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.formatter
{
    public interface IFormatterFactory : IObjectTypeSupport
    {
        public static readonly ObjectType OBJECT_FACTORY_OBJECT_TYPE = ObjectType.create("FORMATTER_FACTORY", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IFormatterFactory).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.FormatterFactoryObjectDescriptionExt).TypeHandle));

        IDateTimeFormatter createDateTimeFormatter();

        ICalendarDayFormatter createCalendarDayFormatter();

        IBooleanFormatter createBooleanFormatter();

        ITimeSpanFormatter createTimeSpanFormatter();

        INumberFormatterBase createIntegerFormatter();

        INumberFormatterBase createDoubleFormatter();

        [HideFromJava]
        sealed class __Fields
        {
            /// <summary>
            /// Reading the interface constant first runs the interface's static initializer, so
            /// this copy refers to the same ObjectType.
            /// </summary>
            static __Fields()
            {
                OBJECT_FACTORY_OBJECT_TYPE = IFormatterFactory.OBJECT_FACTORY_OBJECT_TYPE;
            }

            private __Fields()
            {
            }

            public static readonly ObjectType OBJECT_FACTORY_OBJECT_TYPE;
        }
    }
}
