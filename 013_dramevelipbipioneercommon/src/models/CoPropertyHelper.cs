/*
 * Uses reflection to look up a member by name on any object, public or not, and returns it only
 * when its value is a CoPropertyBase.
 */
using System.Reflection;

namespace dramevel.ip.bi.pioneer.common.models
{
    #region CoPropertyHelper

    public class CoPropertyHelper
    {
        public CoPropertyBase GetProperty(object iPropertySource, string iPropertyName)
        {
            var sourceType = iPropertySource.GetType();
            object value = null;
            var bindFlags = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
            // Checking GetMember first returns null for an unknown name instead of letting
            // InvokeMember throw; a null source throws at GetType.
            if (sourceType.GetMember(iPropertyName, bindFlags).Length != 0)
            {
                value = sourceType.InvokeMember(iPropertyName, bindFlags, null, iPropertySource, null);
            }
            if (value as CoPropertyBase != null)
            {
                return (CoPropertyBase)value;
            }
            return null;
        }
    }
    #endregion
}
