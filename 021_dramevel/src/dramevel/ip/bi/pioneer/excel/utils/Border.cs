/*
 * Reads the Position, LineStyle, Weight and Color attributes of an XML element named Border into
 * an immutable value object whose equality ignores letter case. Style.FromElement builds one of
 * these for each Border descendant. Style.IsSimilarTo compares border sets through
 * Enumerable.Except, which relies on Equals and GetHashCode.
 */
using DrameVel.Cof.Framework.Properties;

namespace dramevel.ip.bi.pioneer.excel.utils
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Linq;

    [DebuggerDisplay("Position: {Position}, LineStyle: {LineStyle}, Weight: {Weight}, Color: {Color}")]
    internal class Border : IEquatable<Border>
    {
        #region factory and construction
        public static Border FromElement([NotNull] XElement element)
        {
            // Style only passes elements named Border, so in practice a Border element without
            // attributes is what produces a null entry in Style.Borders.
            if (element == null || !"Border".Equals(element.Name.LocalName) || !element.HasAttributes)
            {
                return null;
            }

            // Each attribute is looked up by local name, ignoring namespace; a missing one gives
            // null, which the constructor turns into an empty string.
            var position = element.Attributes().FirstOrDefault(a => "Position".Equals(a.Name.LocalName))?.Value;
            var lineStyle = element.Attributes().FirstOrDefault(a => "LineStyle".Equals(a.Name.LocalName))?.Value;
            var weight = element.Attributes().FirstOrDefault(a => "Weight".Equals(a.Name.LocalName))?.Value;
            var color = element.Attributes().FirstOrDefault(a => "Color".Equals(a.Name.LocalName))?.Value;

            return new Border(position, lineStyle, weight, color);
        }

        private Border(string position, string lineStyle, string weight, string color)
        {
            // Because every property is normalised to an empty string, GetHashCode and Equals can
            // use the properties without null checks.
            this.Position = position ?? string.Empty;
            this.LineStyle = lineStyle ?? string.Empty;
            this.Weight = weight ?? string.Empty;
            this.Color = color ?? string.Empty;
        }
        #endregion

        /// <summary>
        /// Position of this border
        /// </summary>
        public string Position { get; }

        /// <summary>
        /// Line style of this border
        /// </summary>
        public string LineStyle { get; }

        /// <summary>
        /// Weight of this border
        /// </summary>
        public string Weight { get; }

        /// <summary>
        /// Color of this border
        /// </summary>
        public string Color { get; }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // XOR combines the four property hashes, so swapping two values between properties can
            // leave the hash unchanged.
            return this.Position.GetHashCode()
                 ^ this.LineStyle.GetHashCode()
                 ^ this.Weight.GetHashCode()
                 ^ this.Color.GetHashCode();
        }

        /// <inheritdoc />
        public bool Equals(Border other)
        {
            if (other == null)
            {
                return false;
            }

            // Two borders are equal when all four values match under ordinal case-insensitive
            // comparison, so Position "left" equals "Left".
            return string.Equals(this.Position, other.Position, StringComparison.OrdinalIgnoreCase)
                && string.Equals(this.LineStyle, other.LineStyle, StringComparison.OrdinalIgnoreCase)
                && string.Equals(this.Weight, other.Weight, StringComparison.OrdinalIgnoreCase)
                && string.Equals(this.Color, other.Color, StringComparison.OrdinalIgnoreCase);
        }
    }
}
