/*
 * Returns raw property values as a java.util Properties object, alongside getProperties on
 * IOsNode.
 */
using java.util;

namespace dramevel.ip.bi.bics.objectservices.generic
{
    public interface IOsPropertiesRawValueSupport
    {
        Properties getPropertiesRawValues();
    }
}
