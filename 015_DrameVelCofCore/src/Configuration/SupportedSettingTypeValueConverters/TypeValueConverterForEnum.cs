using System;
using System.Linq;

namespace DrameVel.Cof.Core.Configuration.SupportedSettingTypeValueConverters
{
    /// <summary>
    /// Wraps the conversion to a specified type, if the conversion is known and
    /// perfomant to be done.
    /// Otherwise the setting is converted with a fallback method.
    /// </summary>
    /// <remarks>
    /// It is much faster to use type converters in this manner then to parse
    /// strings always.
    /// centralization of lower casting and comparing concering the typenames.
    /// Typenames are somewhat custom artifacts, as source code typenames differentiate
    /// from the IL representation typenames.
    /// For example all struct IL types start with a capital letter regardless how they 
    /// are write in the language of your choice.
    /// </remarks>
    internal class TypeValueConverterForEnum : ISupportedSettingTypeValueConverter
    {
        private Type _typeToConvertTo;

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeValueConverterForEnum"/> class.
        /// </summary>
        /// <param name="typeToConvertTo">The type to convert to.</param>
        public TypeValueConverterForEnum(Type typeToConvertTo)
        {
            if (typeToConvertTo == null)
            {
                // Rejected here so CanConvert and Convert can use the type without checks.
                throw new ArgumentNullException(nameof(typeToConvertTo));
            }
            _typeToConvertTo = typeToConvertTo;
        }

        /// <summary>
        /// Determines whether the converter can convert a given type (in string form).
        /// Hard condition is given by the injected type.
        /// </summary>
        public bool CanConvert(string loweredTypeName)
        {
            // The name is ignored. The answer depends only on whether the injected type is an
            // enum.
            return (_typeToConvertTo.IsEnum);
        }

        /// <summary>
        /// Converts with the parse enum method from the system library.
        /// </summary>
        public T Convert<T>(string value)
        {
            // Enum.Parse is case-sensitive and also accepts numeric text, so "3" succeeds even if
            // no member has that value. T must match the injected enum type for the cast.
            return (T)Enum.Parse(_typeToConvertTo, value);
        }
    }
}
