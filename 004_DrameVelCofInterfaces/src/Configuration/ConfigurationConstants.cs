/*
 * Holds string constants for naming the configuration folder and for composing comments written
 * into the configuration file; the templates take string.Format-style placeholders.
 */
namespace DrameVel.Cof.Interfaces.Configuration
{
    public class ConfigurationConstants
    {
        public const string APP_NAME_FOR_CONFIG_FOLDER = "Cof";
        public const string COMPANY_NAME_FOR_CONFIG_FOLDER = "SAP";

        /// <summary>
        /// Comment template for configuration 'class name' section
        /// </summary>
        public const string CONFIGURATION_CLASS_NAME_COMMENT_TEMPLATE = "### {0} ###";

        public const string CONFIGURATION_CONFIG_ENTRY_PRIVATE_ENTRY_COMMENT_TEMPLATE = "'{0}' is private";

        public const string CONFIGURATION_CONFIG_ENTRY_DEFAULT_VALUE_COMMENT_BEGIN_PART = "default of '{0}': value=";

        /// <summary>
        /// Built at compile time from the begin part, so every default-value comment starts with
        /// that part; formatting with "Timeout" and "30" gives default of 'Timeout': value="30"
        /// followed by a space.
        /// </summary>
        public const string CONFIGURATION_CONFIG_ENTRY_DEFAULT_VALUE_COMMENT_TEMPLATE =
            CONFIGURATION_CONFIG_ENTRY_DEFAULT_VALUE_COMMENT_BEGIN_PART + "\"{1}\" ";
    }
}
