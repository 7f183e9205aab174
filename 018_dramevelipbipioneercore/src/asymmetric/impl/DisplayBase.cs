/*
 * Gives displays equality and hashing by name, plus a helper that lower-cases names the same way
 * under any culture.
 */
using System;
using System.Globalization;

namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
    internal abstract class DisplayBase : IDisplay
    {
        public abstract string Name { get; }

        public override bool Equals(object obj)
        {
            IDisplay other = obj as IDisplay;
            if (other != null)
            {
                // Compares Name as the subclass returns it, which Display has already lower-cased.
                return Name == other.Name;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // ToString turns a null name into "#undefined", so equal displays hash alike.
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            if (Name == null)
            {
                return "#undefined";
            }
            else
            {
                return Name;
            }
        }

        protected string NormalizeCase(string name)
        {
            if (name == null)
            {
                return null;
            }
            else
            {
                // The invariant culture gives the same result on every machine, for example
                // avoiding the Turkish dotted and dotless i mapping.
                return name.ToLower(CultureInfo.InvariantCulture);
            }
        }
    }
}
