/*
 * Declares a connector landscape whose systems are configured in code. A system is registered
 * under a string alias from an ISystemDescription or from java.util.Properties, or from a
 * description alone. Systems are removed one by one or cleared, and one alias can be set as the
 * master. The PROP_ names are string keys for landscape settings.
 */
namespace dramevel.ip.bi.@base.service.connection
{
    public interface IStandaloneConnectorLandscape : dramevel.ip.bi.@base.service.connection.IConnectorLandscape
    {
        /// <summary>
        /// The constant name and its string value differ: PROP_MASTER_SYSTEM_ID holds
        /// MASTER_SYSTEM.
        /// </summary>
        public const string PROP_MASTER_SYSTEM_ID = "MASTER_SYSTEM";
        public const string PROP_USE_LANDSCAPE_LANGUAGE = "USE_LANDSCAPE_LANGUAGE";
        public const string PROP_OVERWRITE_ID_WITH_R3NAME = "OVERWRITE_ID_WITH_R3NAME";
        void setLandscapeMasterSystemAlias(string s);
        void setSystem(string s, dramevel.ip.bi.@base.service.connection.ISystemDescription isd);
        void setSystem(dramevel.ip.bi.@base.service.connection.ISystemDescription isd);
        /// <summary>
        /// The three setSystem overloads differ only in how a system is described; setSystems takes
        /// a java.lang.Class rather than an instance.
        /// </summary>
        void setSystem(string s, global::java.util.Properties p);
        void setSystems(global::java.lang.Class c);
        void removeSystem(string s);
        void clearSystems();

        public sealed class __Fields
        {
            public const string PROP_MASTER_SYSTEM_ID = "MASTER_SYSTEM";
            public const string PROP_USE_LANDSCAPE_LANGUAGE = "USE_LANDSCAPE_LANGUAGE";
            public const string PROP_OVERWRITE_ID_WITH_R3NAME = "OVERWRITE_ID_WITH_R3NAME";
            private __Fields() { }
        }
    }
}
