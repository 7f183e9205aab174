/*
 * Lists supported read modes as a raw java.util List and flags support for result set access
 * modes.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.poly.api.types;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.capabilities.connectionType
{
    public interface IPolyCapabilitiesStaticReadMode
    {
        List getSupportedReadModes();
        bool supportsResultSetAccessModes();
    }
}
