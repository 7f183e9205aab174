using System;
using System.Linq;

namespace DrameVel.Cof.Core.Configuration.SupportedSettingTypeValueConverters
{
    /// <summary>
    /// Assumes all convertions can be done with basic .net convert methods.
    /// Delegates to Convert.ChangeType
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
    internal class FallBackTypeValueConverter : ISupportedSettingTypeValueConverter
    {
        public bool CanConvert(string loweredTypeName)
        {
            // Accepts every type name.
            return true;
        }

        public T Convert<T>(string value)
        {
            // try to convert the string to the expected target type T
            return (T)System.Convert.ChangeType(value, typeof(T));
        }
    }
}
