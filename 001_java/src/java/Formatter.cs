/*
 * Exposes the java.util Formatter members as a .NET type; every constructor and method throws
 * MethodNotImplementedException with the type name built from NAMESPACEPREFIX and a member label,
 * so a caller fails on its first use.
 */
using Java.runtime;
using java.lang;
using System;
using IKVM.Attributes;
using static IKVM.Internal.StringConstants;

namespace java
{
    namespace util
    {
        /// <summary>
        /// Every member throws MethodNotImplementedException, including Dispose, so a using block
        /// around a Formatter also throws.
        /// </summary>
        public sealed class Formatter : java.lang.Object, IDisposable
        {
            public Formatter()
            {
                // Each constructor throws, so no instance of this class can be created.
                throw new MethodNotImplementedException(NAMESPACEPREFIX + ".util.Formatter", "constructor()", "The method or operation is not implemented.");
            }

            public Formatter(Locale locale)
            {
                // The member label names the Locale overload, so the exception tells the two
                // constructors apart.
                throw new MethodNotImplementedException(NAMESPACEPREFIX + ".util.Formatter", "constructor(Locale)", "The method or operation is not implemented.");
            }

            /// <summary>
            /// The Formatter return type would allow chained calls, but the throw ends any chain at
            /// the first format.
            /// </summary>
            public Formatter format(string format, object[] args)
            {
                throw new MethodNotImplementedException(NAMESPACEPREFIX + ".util.Formatter", "format(string,object[])", "The method or operation is not implemented.");
            }

            /// <summary>
            /// NameSig maps this override to Java's toString, so Java-side string conversion also
            /// reaches the throw.
            /// </summary>
            [NameSig("toString", "()Ljava.lang.String;"), Modifiers(Modifiers.Public)]
            public override string ToString()
            {
                throw new MethodNotImplementedException(NAMESPACEPREFIX + ".util.Formatter", "ToString", "The method or operation is not implemented.");
            }

            public void Dispose()
            {
                // Unlike the other members, this call passes no message argument.
                throw new MethodNotImplementedException(NAMESPACEPREFIX + ".util.Formatter", "Dispose");
            }
        }
    }
}
