using System;

namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    /// Indicate, that the class should be handled as a serialized-deserialized configuration class
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class ConfigurationAttribute : Attribute
    {
    }
}
