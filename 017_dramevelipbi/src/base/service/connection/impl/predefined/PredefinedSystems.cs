/*
 * Declares an empty class with a parameterless constructor, holding no state or behaviour of its
 * own.
 */
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.@base.service.connection.impl.predefined
{
    public class PredefinedSystems : global::java.lang.Object
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PredefinedSystems()
        {
        }
    }
}
