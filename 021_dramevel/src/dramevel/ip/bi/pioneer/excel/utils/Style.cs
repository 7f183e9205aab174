/*
 * Turns an XML Style element into an object holding its ID, parent ID, borders, alignment and
 * number format, using Border.FromElement and Alignment.FromElement for the child elements. The
 * digits of the ID and parent ID are exposed as Index and ParentIndex. AreAlignmentsMatching and
 * IsSimilarTo compare two styles while ignoring their IDs.
 */
using DrameVel.Cof.Framework.Properties;

namespace dramevel.ip.bi.pioneer.excel.utils
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;

    [DebuggerDisplay("Id: {Id}, Parent: {Parent}, Borders: {Borders.Count}, Alignment: V:{Alignments?.Vertical ?? string.Empty} H:{Alignments?.Horizontal ?? string.Empty}, NumberFormat: {NumberFormat}")]
    internal class Style
    {
        #region create instance
        public static Style FromElement([NotNull] XElement element)
        {
            // A Style element without an ID attribute still yields an object, with an empty Id and
            // Index 0.
            if (element == null || !"Style".Equals(element.Name.LocalName) || !element.HasAttributes)
            {
                return null;
            }

            var style = new Style(element.Attributes().FirstOrDefault(a => "ID".Equals(a.Name.LocalName))?.Value)
            {
                Parent = element.Attributes().FirstOrDefault(a => "Parent".Equals(a.Name.LocalName))?.Value ?? string.Empty,
                Borders = new List<Border>()
            };

            // Descendants finds Border elements at any depth, for example inside a wrapper.
            // Alignment and NumberFormat below are looked up only among direct children.
            var borders = element.Descendants().Where(d => "Border".Equals(d.Name.LocalName))?.ToList();
            if (borders.Any())
            {
                style.Borders.AddRange(borders.Select(Border.FromElement));
            }
            var alignment = element.Elements().FirstOrDefault(e => "Alignment".Equals(e.Name.LocalName));
            if (alignment != null)
            {
                style.Alignments = Alignment.FromElement(alignment);
            }

                        // Only the Format attribute of the first NumberFormat child is kept,
                        // trimmed; if it is missing or empty, NumberFormat stays null.
                        var format = element.Elements().FirstOrDefault(e => "NumberFormat".Equals(e.Name.LocalName))?.Attributes().FirstOrDefault(a => "Format".Equals(a.Name.LocalName))?.Value;
            if (!string.IsNullOrEmpty(format))
            {
                style.NumberFormat = format.Trim();
            }

            return style;
        }

        private Style([NotNull] string id)
        {
            this.Id = id ?? string.Empty;

                        // Every "s" is removed before parsing, so "s21" gives 21, while "Default"
                        // still fails to parse and leaves Index at 0.
                        if (int.TryParse(this.Id.Replace("s", string.Empty), out var idx))
            {
                this.Index = idx;
            }
        }
        #endregion

        /// <summary>
        /// ID of this style as provided in "Styles" section of Open XML file
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Index of this style
        /// </summary>
                 public int Index { get; }

        /// <summary>
        /// ID of style this style directly depends on
        /// </summary>
        public string Parent { get; set; }

        public List<Border> Borders { get; private set; }

        public Alignment Alignments { get; private set; }

        public string NumberFormat { get; private set; }

                public int ParentIndex
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.Parent))
                {
                    // The first run of digits is taken, so "s62" gives 62; a parent with no
                    // digits, or a blank parent, gives 0.
                    var match = Regex.Match(this.Parent, @"(\d+)", RegexOptions.Compiled);
                    if (match.Success && match.Groups.Count > 1)
                    {
                        return int.Parse(match.Groups[1].Value);
                    }
                }

                return 0;
            }
        }

        public bool AreAlignmentsMatching(Style another)
        {
            // A null another is treated as a style with no alignment.
            if (this.Alignments == null
                && another?.Alignments == null)
                {
                    return true;
                }
            if (this.Alignments != null)
            {
                return this.Alignments.Equals(another?.Alignments);
            }
            return false;
        }

        public bool IsSimilarTo(Style another)
        {
            // The number format comparison here is case-sensitive. Except is empty only when every
            // border in this style has an equal border in another.
            return (this.Borders.Count == another.Borders.Count)
                && string.Equals(this.NumberFormat, another.NumberFormat)
                && ((this.Alignments == null && another.Alignments == null) || (this.Alignments != null && this.Alignments.Equals(another.Alignments)))
                && !this.Borders.Except(another.Borders).Any();
        }
    }
}
