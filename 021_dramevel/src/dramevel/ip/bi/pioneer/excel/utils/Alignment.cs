/*
 * Reads the Vertical and Horizontal attributes of an XML element named Alignment into an immutable
 * value object. Two such objects are compared attribute by attribute, ignoring letter case.
 * Style.FromElement calls the factory for a style's Alignment child.
 */
using DrameVel.Cof.Framework.Properties;

namespace dramevel.ip.bi.pioneer.excel.utils
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Linq;

    [DebuggerDisplay("Vertical: {Vertical ?? string.Empty}, Horizontal: {Horizontal ?? string.Empty}")]
    internal class Alignment : IEquatable<Alignment>
    {
        public static Alignment FromElement([NotNull] XElement element)
        {
            // A null element, an element with another local name, or an element without attributes
            // yields null rather than an object with two empty values.
            if (element == null || !"Alignment".Equals(element.Name.LocalName) || !element.HasAttributes)
            {
                return null;
            }

            // Attributes are matched by local name only, so namespaces do not matter; if a name
            // occurs twice, the first one wins.
            var vertical = element.Attributes().FirstOrDefault(a => "Vertical".Equals(a.Name.LocalName))?.Value;
            var horizontal = element.Attributes().FirstOrDefault(a => "Horizontal".Equals(a.Name.LocalName))?.Value;
            return new Alignment(vertical, horizontal);
        }

        private Alignment(string vertical, string horizontal)
        {
            this.Vertical = vertical ?? string.Empty;
            this.Horizontal = horizontal ?? string.Empty;
        }

        public string Vertical { get; }

        public string Horizontal { get; }

        public bool Equals(Alignment other)
        {
            return other != null
                && string.Equals(this.Vertical, other.Vertical, StringComparison.OrdinalIgnoreCase)
                && string.Equals(this.Horizontal, other.Horizontal, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return (this.Vertical ?? string.Empty).GetHashCode()
                ^ (this.Horizontal ?? string.Empty).GetHashCode();
        }
    }
}
