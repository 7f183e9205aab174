using System;
using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Core.Configuration.Tools
{
    /// <summary>
    /// Extends the value independent information by the rarely used setting values.
    /// As they are rarely used, they are not part of the base meta information.
    /// </summary>
    public class SettingMetaInfoExtended : SettingMetaInfo
    {
        private Type _settingTyp;

        /// <summary>
        /// Type of the setting, independently of the globalization
        /// and other runtime context specific functions.
        /// Setting it also updates the setting type name.
        /// </summary>
        public Type SettingType
        {
            get { return _settingTyp; }
            // Keeps SettingTypeName in step with the type. typeof(int) gives "Int32", and null
            // gives an empty name.
            set
            {
                _settingTyp = value;
                // guard against typeless test definitions 
                // SettingType here could be null if the definitions holds typeless setting specifications

                if (value != null)
                {
                    this.SettingTypeName = value.Name;
                }
                else
                {
                    this.SettingTypeName = String.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets the prefix for the key string in the configuration.
        /// </summary>
        /// <value>
        /// The prefix.
        /// </value>
        public string Prefix { get; set; }

        /// <summary>
        /// Gets or sets the default value.
        /// </summary>
        /// <value>
        /// The default value.
        /// </value>
        public string DefaultValue { get; set; }

        /// <summary>
        /// Gets or sets the configuration file comment. 
        /// Which accompanies the setting by default.
        /// Whitespaces after the comment symbol #
        /// will be recognized - it is up to the caller 
        /// if they want to remove / add whitespaces in order to get a good 
        /// style in the configuration file format.
        /// </summary>
        /// <value>
        /// The configuration file comment.
        /// </value>
        public string ConfigurationFileComment { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this comment will be added to the standard fixed default comment.
        /// Or if it should replace it.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is comment addition to default]; otherwise, <c>false</c>.
        /// </value>
        public bool IsCommentAdditionToDefault { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [publish].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [publish]; otherwise, <c>false</c>.
        /// </value>
        public bool Publish { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is complex.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is complex; otherwise, <c>false</c>.
        /// </value>
        public bool IsComplex { get; set; }

        /// <summary>
        /// Gets or sets the name of the configuration class.
        /// </summary>
        /// <value>
        /// The name of the configuration class.
        /// </value>
        public string ConfigurationClassName { get; set; }

        /// <summary>
        /// Gets or sets whether if setting is public or private.
        /// </summary>
        /// <value>
        /// boolean value on wether the setting is public or private.
        /// revert this flags value and that gives you the visibility flag
        /// </value>
        public bool IsPrivate { get; set; }

        /// <summary>
        /// Without a SettingType the base equality applies.
        /// </summary>
        public override bool Equals(object obj)
        {
            var setting = obj as SettingMetaInfoExtended;
            if (setting == null) return false;

            if (SettingType == null) return base.Equals(setting);

            // Ordinal, case-sensitive comparison of Name and Prefix. SettingType is not compared,
            // and a null Name or Prefix on this instance throws.
            return Name.Equals(setting.Name) && Prefix.Equals(setting.Prefix);
        }

        public override int GetHashCode()
        {
            if (SettingType == null) return base.GetHashCode();

            return ((Name == null ? 0 : Name.GetHashCode()) * 397) ^ (Prefix == null ? 0 : Prefix.GetHashCode());
        }
    }
}
