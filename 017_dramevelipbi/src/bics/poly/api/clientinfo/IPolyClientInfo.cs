/*
 * Identifies the client application by name, version and component.
 */
using System;

namespace dramevel.ip.bi.bics.poly.api.clientinfo
{
    public interface IPolyClientInfo
    {
        String getAppName();
        String getAppVersion();
        String getAppComponent();
    }

}
