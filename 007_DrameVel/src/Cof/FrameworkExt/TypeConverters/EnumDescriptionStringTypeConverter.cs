/*
 * Type converter for enums that turns a value into the string EnumStringValueOf returns for it
 * when a string is requested. Other target types, and every conversion from a string, go to
 * EnumConverter. A null value gives an empty string.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DrameVel.Cof.Framework.Extensions;

namespace DrameVel.Cof.FrameworkExt.TypeConverters
{
    public class EnumDescriptionStringTypeConverter : EnumConverter
    {
        public EnumDescriptionStringTypeConverter(Type type) :
            base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
            object value, Type destinationType)
        {
            if (destinationType != typeof(string))
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }

            if (value == null)
            {
                return String.Empty;
            }

            return ((Enum)value).EnumStringValueOf();
        }
    }
}
