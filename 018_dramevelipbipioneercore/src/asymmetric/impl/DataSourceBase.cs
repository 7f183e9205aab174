/*
 * Gives every data source equality and hashing by alias, with a null alias shown and hashed as
 * "#undefined".
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
    internal abstract class DataSourceBase : IDataSource
    {
        public abstract string Alias { get; }

        public override bool Equals(object obj)
        {
            IDataSource otherDataSource = obj as IDataSource;
            if (otherDataSource != null)
            {
                // Two sources with null aliases are equal.
                return Alias == otherDataSource.Alias;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Hashes the ToString text so the hash agrees with the alias comparison in Equals.
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            if (Alias != null)
            {
                return Alias;
            } else
            {
                return "#undefined";
            }
        }
    }
}
