using System;

namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    /// Configuration comment annotation
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ConfigurationCommentAttribute : Attribute
    {
        /// <summary>
        /// The flag defaults to false, so by the property's own description no default-value
        /// comment is written unless it is set to true.
        /// </summary>
        public ConfigurationCommentAttribute(string configurationFileComment, bool isCommentAdditionToDefaultValue = false)
        {
            ConfigurationFileComment = configurationFileComment;
            IsCommentAdditionToDefaultValue = isCommentAdditionToDefaultValue;
        }

        #region Properties

        /// <summary>
        /// If set true, the 'default value comment' is only composed to this configuration comment.
        /// If set false, no 'default value comment' is written to the configuration file.
        /// If never set, the 'default value comment' is the 'ConfigurationFileComment'.
        /// </summary>
        public bool IsCommentAdditionToDefaultValue { get; set; }

        /// <summary>
        /// Write this comment to the configuration file (config.xml) before the entry itself.
        /// </summary>
        public string ConfigurationFileComment { get; private set; }

        /// <summary>
        /// False for an entry that only the application itself changes.
        /// </summary>
        public bool IsUserUpdatable { get; set; } = true;

        #endregion
    }
}
