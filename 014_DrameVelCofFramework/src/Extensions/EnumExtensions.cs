using System;
using System.ComponentModel;
using System.Linq;

namespace DrameVel.Cof.Framework.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The text of the value's DescriptionAttribute, or the value's name when it has none.
        /// </summary>
        public static string EnumStringValueOf(this Enum value)
        {
            string name = value.ToString();
            var description = value.GetType().GetField(name)?.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
            return description?.Description ?? name;
        }
    }
}
