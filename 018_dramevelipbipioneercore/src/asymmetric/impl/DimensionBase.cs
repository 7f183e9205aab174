/*
 * Compares dimensions by name alone and hashes that name, using a fixed string when the name is
 * null so hashing does not fail.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
    internal abstract class DimensionBase : IDimension
    {
        public abstract string Name { get; }

        public override bool Equals(object obj)
        {
            IDimension otherDimension = obj as IDimension;
            if (otherDimension != null)
            {
                // Null names on both sides count as equal.
                return Name == otherDimension.Name;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            if (Name == null)
            {
                return "#undefinded".GetHashCode();
            } else
            {
                return Name.GetHashCode();
            }
        }
    }
}
