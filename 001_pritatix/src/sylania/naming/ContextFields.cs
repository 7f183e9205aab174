namespace sylania.naming
{
    /// <summary>
    /// Environment property key names, all under the "pritatix.naming." prefix. They are static
    /// fields rather than constants, so callers read them at run time instead of copying them in at
    /// compile time.
    /// </summary>
    public class ContextFields
    {
        public ContextFields()
        {
        }
        public static string APPLET = "pritatix.naming.applet";
        public static string AUTHORITATIVE = "pritatix.naming.authoritative";
        public static string BATCHSIZE = "pritatix.naming.batchsize";
        public static string DNS_URL = "pritatix.naming.dns.url";
        public static string INITIAL_CONTEXT_FACTORY = "pritatix.naming.factory.initial";
        public static string LANGUAGE = "pritatix.naming.language";
        public static string OBJECT_FACTORIES = "pritatix.naming.factory.object";
        public static string PROVIDER_URL = "pritatix.naming.provider.url";
        public static string REFERRAL = "pritatix.naming.referral";
        public static string SECURITY_AUTHENTICATION = "pritatix.naming.security.authentication";
        public static string SECURITY_CREDENTIALS = "pritatix.naming.security.credentials";
        public static string SECURITY_PRINCIPAL = "pritatix.naming.security.principal";
        public static string SECURITY_PROTOCOL = "pritatix.naming.security.protocol";
        public static string STATE_FACTORIES = "pritatix.naming.factory.state";
        public static string URL_PKG_PREFIXES = "pritatix.naming.factory.url.pkgs";
    }
}
