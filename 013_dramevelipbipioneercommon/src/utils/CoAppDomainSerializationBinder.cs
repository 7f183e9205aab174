using System;
using System.Runtime.Serialization;
using System.Reflection;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.common.utils
{
    /// <summary>
    /// Binds types / assemblies to where they are actually located in the appdomain.
    /// This is useful for common classes that exist in the parent appdomain.
    /// Will use the assembly full name without version, pubkey token, etc to find the desired assembly.
    /// </summary>
    public class CoAppDomainSerializationBinder : SerializationBinder
    {
        /// <summary>
        /// Returns null when no loaded assembly matches the simple name or the type is absent;
        /// exceptions are logged as warnings rather than thrown.
        /// </summary>
        public override Type BindToType(string iAssemblyName, string iTypeName)
        {
            Type boundType = null;
            try
            {
                // Keeps only the simple name, so any version, culture or token in the request is
                // ignored and the first loaded assembly with that name wins.
                var assemblyName = iAssemblyName.Split(',')[0];
                // attempt to match against the available assemblies in this appdomain.
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (a.FullName.Split(',')[0] == assemblyName)
                    {
                        boundType = a.GetType(iTypeName);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e, CoLogger.Severity.Warning, null);
            }
            return boundType;
        }
    }
}
