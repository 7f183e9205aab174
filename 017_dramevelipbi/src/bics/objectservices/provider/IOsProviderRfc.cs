/*
 * Returns a portal folder view as a raw java.util List for an application and three strings.
 */
using System.Collections.Generic;
using dramevel.ip.bi.@base.application;
using java.util;

namespace dramevel.ip.bi.bics.objectservices.provider
{
    public interface IOsProviderRfc
    {
        List getPortalFolderView(IApplication ia, string s1, string s2, string s3);
    }
}
