namespace dramevel.ip.bi.@base.application.service.version.impl
{
    /// <summary>
    /// Factory handed to the service singleton; each call to create builds the version of this
    /// release.
    /// </summary>
    [IKVM.Attributes.Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/application/service/version/IVersion;>;")]
    internal sealed class VersionServiceFactory : global::java.lang.Object, global::dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory
    {
        internal VersionServiceFactory()
        {
        }

        public global::dramevel.ip.bi.@base.application.service.version.IVersion create()
        {
            DefaultVersionService.cve();
            // The patch level is the support package level of the release information, "000".
            return new Version(dramevel.ip.bi.@base.constants.Version.getRelease(), "000", DefaultVersionService.DESCRIPTION, DefaultVersionService.ADDITIONAL_INFO, true);
        }

        object global::dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory.create()
        {
            return create();
        }
    }
}
