namespace javax.naming
{
    /// <summary>
    /// Environment property key names, all under the "java.naming." prefix. They are static
    /// fields rather than constants, so callers read them at run time instead of copying them in at
    /// compile time.
    /// </summary>
    public class ContextFields
    {
        public ContextFields()
        {
        }
        public static string APPLET = "java.naming.applet";
        public static string AUTHORITATIVE = "java.naming.authoritative";
        public static string BATCHSIZE = "java.naming.batchsize";
        public static string DNS_URL = "java.naming.dns.url";
        public static string INITIAL_CONTEXT_FACTORY = "java.naming.factory.initial";
        public static string LANGUAGE = "java.naming.language";
        public static string OBJECT_FACTORIES = "java.naming.factory.object";
        public static string PROVIDER_URL = "java.naming.provider.url";
        public static string REFERRAL = "java.naming.referral";
        public static string SECURITY_AUTHENTICATION = "java.naming.security.authentication";
        public static string SECURITY_CREDENTIALS = "java.naming.security.credentials";
        public static string SECURITY_PRINCIPAL = "java.naming.security.principal";
        public static string SECURITY_PROTOCOL = "java.naming.security.protocol";
        public static string STATE_FACTORIES = "java.naming.factory.state";
        public static string URL_PKG_PREFIXES = "java.naming.factory.url.pkgs";
    }
}
