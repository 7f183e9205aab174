/*
 * Browsing model for a SAC system that fixes object types "BocModel", view "Area", platform None
 * and no application; a null system throws ArgumentNullException once the base constructor has
 * run.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    internal class SacBrowsingModel : BicsObjectsBrowsingModel
    {
        public SacBrowsingModel(ISacSystemInfo systemInfo) : 
            base(systemInfo, (BrowsingObjectTypes)"BocModel", "Area", PlatformTypes.None, null)
        {
            if (systemInfo == null) throw new ArgumentNullException(nameof(systemInfo));
        }
    }
}
