namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3.connection
{
    /**
     * Stub class for SAPGUI's NcoSessionReferenceProvider implemented for .NET
     */
    public class NcoSessionReferenceProvider
    {
    }
}
