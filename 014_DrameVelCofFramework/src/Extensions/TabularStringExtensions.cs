using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DrameVel.Cof.Framework.Extensions
{
    public static class TabularStringExtensions
    {
        /// <summary>
        /// Lists the items as a text table: a header row, then one row an item, each column padded
        /// to its widest value. The columns are the named properties (in any letter case), or all public ones.
        /// </summary>
        public static string ToTabularString<T>(this IEnumerable<T> items, params string[] propertyNames)
        {
            var properties = propertyNames.Length == 0
                ? typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                : propertyNames.Select(name => typeof(T).GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)).ToArray();
            var rows = new List<string[]> { properties.Select(property => property.Name).ToArray() };
            rows.AddRange(items.Select(item => properties.Select(property => Convert.ToString(property.GetValue(item, null)) ?? string.Empty).ToArray()));
            var widths = properties.Select((property, column) => rows.Max(row => row[column].Length)).ToArray();
            return string.Join(Environment.NewLine, rows.Select(row => string.Join(" | ", row.Select((cell, column) => cell.PadRight(widths[column]))).TrimEnd()));
        }
    }
}
