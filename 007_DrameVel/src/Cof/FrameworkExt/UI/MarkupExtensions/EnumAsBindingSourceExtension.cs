/*
 * Markup extension that gives XAML every value of one enum type as an array, for example as a
 * binding source. The EnumType setter accepts only an enum or a nullable enum, and ProvideValue
 * reads that type back when the XAML is loaded.
 */
using System;
using System.Windows.Markup;

namespace DrameVel.Cof.FrameworkExt.UI.MarkupExtensions
{
    /// <summary>
    /// Returns an array of an enum (in XAML context)
    /// </summary>
    public class EnumAsBindingSourceExtension : MarkupExtension
    {
        private Type _enumType;

        /// <summary>
        /// Type of the enum to use for converting.
        /// </summary>
        public Type EnumType
        {
            get { return _enumType; }
            set
            {
                if (value == _enumType) return;
                if (value != null)
                {
                    // Nullable.GetUnderlyingType returns null for a non-nullable type, so the ??
                    // keeps the type itself; int? resolves to int and throws.
                    Type type = Nullable.GetUnderlyingType(value) ?? value;
                    if (!type.IsEnum) throw new ArgumentException("Type of object has to be an Enum.");
                }

                _enumType = value;
            }
        }

        public EnumAsBindingSourceExtension()
        {
        }

        public EnumAsBindingSourceExtension(Type enumType)
        {
            EnumType = enumType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (EnumType == null) throw new InvalidOperationException("Can't provide value. No EnumType is specified.");
            Type enumType = Nullable.GetUnderlyingType(_enumType) ?? _enumType;

            Array enumValues = Enum.GetValues(enumType);

            if (enumType == _enumType)
                return enumValues;

            // For a nullable enum with three members the array has length four, with the values at
            // 1..3 and index 0 left at the enum's zero value.
            Array tempArray = Array.CreateInstance(enumType, enumValues.Length + 1);
            enumValues.CopyTo(tempArray, 1);
            return tempArray;
        }
    }
}
