using System;
using System.Linq;
using System.Globalization;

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
    internal class TypeValueConverterForDouble : ISupportedSettingTypeValueConverter
    {
        public bool CanConvert(string loweredTypeName)
        {
            // Only the exact lowercase "double" matches.
            return (loweredTypeName == "double");
        }

        public T Convert<T>(string value)
        {
            // try to convert the string to the expected target type T
            return (T)(object)double.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
