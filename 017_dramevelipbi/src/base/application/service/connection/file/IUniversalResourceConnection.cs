/*
 * Declares a connection that hands out file resources by name or through a lookup that takes no
 * name, and lists the resource names it holds.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.service.connection.@file
{
    public interface IUniversalResourceConnection
    {
        public const string DEFAULT_RESOURCE = "default";

        IUniversalResource getFileResource(string s);

        IUniversalResource getFileResource();

        string[] getResourceNames();

        /// <summary>
        /// Repeats DEFAULT_RESOURCE with the same literal value; a change to one copy has to be
        /// made to the other by hand.
        /// </summary>
        [HideFromJava]
        sealed class __Fields
        {
            public const string DEFAULT_RESOURCE = "default";

            private __Fields()
            {
            }
        }
    }
}
