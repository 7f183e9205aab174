/*
 * Supplies equality, hashing and text for filters. Equality compares dimension, component and
 * display in that order and stops at the first mismatch. ToString gives text such as
 * Country{key}=DE, and the hash is taken from that text.
 */
using System;
using System.Linq;
using System.Text;

namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
    internal abstract class FilterBase : IFilter
    {
        /// <summary>
        /// Written when a dimension exists but has no name.
        /// </summary>
        private const string NULL_STRING = "null";

        public abstract IDimension Dimension { get; }
        public abstract IComponent Component { get; }
        public abstract IDisplay Display { get; }

        public override bool Equals(object obj)
        {
            IFilter other = obj as IFilter;
            if (other != null)
            {
                bool isDimensionIdentical = false;
                // Null-safe: two null dimensions are equal, and a null dimension never equals a
                // present one.
                if (Dimension == null)
                {
                    isDimensionIdentical = other.Dimension == null;
                } else
                {
                    isDimensionIdentical = Dimension.Equals(other.Dimension);
                }

                if(!isDimensionIdentical)
                {
                    return false;
                }

                bool isComponentIdentical = false;
                if (Component == null)
                {
                    isComponentIdentical = other.Component == null;
                }
                else
                {
                    isComponentIdentical = Component.Equals(other.Component);
                }

                if (!isComponentIdentical)
                {
                    return false;
                }

                bool isDisplayIdentical = false;
                // A missing display and a display with a null or empty name count as the same.
                // Such a filter equals only another filter that also lacks a named display.
                if (Display == null || string.IsNullOrEmpty(Display.Name))
                {
                    isDisplayIdentical = other.Display == null || string.IsNullOrEmpty(other.Display.Name);
                }
                else
                {
                    isDisplayIdentical = Display.Equals(other.Display);
                }

                return isDisplayIdentical;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Taken from ToString, which writes the same empty slot for a missing display and an
        /// unnamed one, in line with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            // Example: dimension "Country", display "key" and component definition "DE" give
            // "Country{key}=DE". A missing part leaves its slot empty.
            StringBuilder stringBuilder = new StringBuilder();
            if (Dimension != null)
            {
                if (Dimension.Name == null)
                {
                    stringBuilder.Append(NULL_STRING);
                } else
                {
                    stringBuilder.Append(Dimension.Name);
                }
            }
            stringBuilder.Append("{");
            if (Display != null)
            {
                stringBuilder.Append(Display.Name);
            }

            stringBuilder.Append("}=");
            if (Component != null)
            {
                stringBuilder.Append(Component.Definition);
            }
            return stringBuilder.ToString();
        }
    }
}
