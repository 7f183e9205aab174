namespace dramevel.ip.bi.pioneer.core.comobject
{
    using DrameVel.Cof.Interfaces.Plugin;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;
    using System;

    /// <summary>
    /// The ICrPioneerInterop interface is a COM visible interface which is used for services invocation.
    /// </summary>
    [Guid("D29F520A-D0A9-390F-9AEC-E01DD7F95807")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICrPioneerInterop
    {
        /// <summary>
        /// Processed for a service invocation request.
        /// </summary>
        /// <param name="iRoot">The Xml root of the given invocation request.</param>
        /// <returns>LaunchResult.</returns>
        LaunchResult Launch(XElement iRoot);
    }
}
