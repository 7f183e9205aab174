using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;

namespace BiControls.SystemReplacement.Rules
{
    /// <summary>
    /// One collection per system type lists the properties shown for systems of that type.
    /// </summary>
    [DebuggerDisplay("SystemType: {SystemType}, PropertyCount: {Properties.Count}")]
    public class DisplayPropertyCollection
    {
        [XmlAttribute]
        public SystemType SystemType { get; set; }

        /// <summary>
        /// Initialized to an empty list so an element with no properties still gives a non-null,
        /// empty list.
        /// </summary>
        public List<DisplayProperty> Properties { get; set; } = new List<DisplayProperty>();
    }

    [DebuggerDisplay("Name: {Name}, IsMandatory: {IsMandatory}, ShowInDetails: {ShowInDetails}, IsEditable: {IsEditable}")]
    public class DisplayProperty
    {
        private string _name;

        [XmlAttribute]
        public string Name
        {
            get => _name;
            set
            {
                // Whitespace-only names are rejected as well as empty ones, so a rules file with a
                // blank Name attribute fails during deserialization.
                if (string.IsNullOrWhiteSpace(value))
                    throw new ArgumentException("Name cannot be empty", nameof(value));
                _name = value;
            }
        }

        [XmlAttribute]
        public string SubPropertyName { get; set; }

        [XmlAttribute]
        public bool IsPrimary { get; set; }

        [XmlAttribute]
        public string Key { get; set; }

        [XmlAttribute]
        public bool IsEditable { get; set; }

        [XmlAttribute]
        public string Alias { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the propert can be found in the connection details dialog
        /// </summary>
        [XmlAttribute]
        public bool ShowInDetails { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the property is mandatory for selection as replacement
        /// </summary>
        [XmlAttribute]
        public bool IsMandatory { get; set; }
    }
}
