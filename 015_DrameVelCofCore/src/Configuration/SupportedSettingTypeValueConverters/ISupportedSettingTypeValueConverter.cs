namespace DrameVel.Cof.Core.Configuration.SupportedSettingTypeValueConverters
{
    /// <summary>
    /// A converter for supported setting types. Like string, int or bool
    /// </summary>
    internal interface ISupportedSettingTypeValueConverter
    {
        /// <summary>
        /// Tests if the conversion is supported by this converter
        /// </summary>
        /// <param name="loweredTypeName">loweredTypeName to test</param>
        /// <returns>true, if conversion is supported by this converter</returns>
        bool CanConvert(string loweredTypeName);

        /// <summary>
        /// Converts the string to the correct type
        /// </summary>
        /// <typeparam name="T">type to convert to</typeparam>
        /// <param name="value">string to convert</param>
        /// <returns>converted value</returns>
        T Convert<T>(string value);
    }

}
