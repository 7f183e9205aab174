/*
 * Declares a connection pool that extends the base pool contract, receives a connector landscape
 * through setLandscape and publishes an object type constant that the nested class mirrors.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.command.resolver;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.connection
{
    public interface IStandaloneConnectionPool : IConnectionPoolBase
    {
        public static readonly ObjectType STANDALONE_CONNECTION_POOL_OBJECT_TYPE;

        void setLandscape(IConnectorLandscape icl);

        [HideFromJava]
        sealed class __Fields
        {
            /// <summary>
            /// Copies the interface's object type, so both access paths yield one reference.
            /// </summary>
            static __Fields()
            {
                STANDALONE_CONNECTION_POOL_OBJECT_TYPE = IStandaloneConnectionPool.STANDALONE_CONNECTION_POOL_OBJECT_TYPE;
            }

            private __Fields()
            {
            }

            public static readonly ObjectType STANDALONE_CONNECTION_POOL_OBJECT_TYPE;
        }
    }
}
