/*
 * Writes an object's public instance properties as text lines by reflection: GetProperties picks
 * and orders them, and ToTable reads and writes each value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DrameVel.Cof.Framework.Extensions
{
    /// <summary>
    /// Text tables of object properties, for log output.
    /// </summary>
    public static class TableExtensions
    {
        /// <summary>
        /// One "Name: value" line per named property; without names, per public property.
        /// </summary>
        public static string ToTable(this object item, params string[] propertyNames)
        {
            // Null yields an empty string rather than throwing.
            if (item == null)
            {
                return string.Empty;
            }
            var result = new StringBuilder();
            foreach (var property in GetProperties(item.GetType(), propertyNames))
            {
                result.AppendLine(property.Name + ": " + property.GetValue(item, null));
            }
            return result.ToString();
        }

        private static PropertyInfo[] GetProperties(System.Type type, string[] propertyNames)
        {
            // Indexers are left out, since reading them with no index arguments would throw.
            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0);
            // Names match by exact case and unknown ones are dropped; order follows the names, so
            // "B", "X", "A" on a type with A and B lists B, then A.
            return propertyNames == null || propertyNames.Length == 0
                ? properties.ToArray()
                : propertyNames.Select(name => properties.FirstOrDefault(p => p.Name == name)).Where(p => p != null).ToArray();
        }
    }
}
