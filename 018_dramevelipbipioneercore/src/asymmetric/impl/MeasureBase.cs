/*
 * Compares measures by name only and hashes their text form, which uses "#undefined" for a null
 * name.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
    internal abstract class MeasureBase : IMeasure
    {
        public abstract string Name { get; }

        public override bool Equals(object obj)
        {
            IMeasure otherMeasure = obj as IMeasure;
            if (otherMeasure != null)
            {
                // Two measures without names are equal.
                return Name == otherMeasure.Name;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            if (Name != null)
            {
                return Name;
            }
            else
            {
                return "#undefined";
            }
        }
    }
}
