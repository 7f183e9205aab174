/*
 * Provider counterpart of the consumer properties reader, taking a raw java.util List instead of a
 * node array.
 */
using System.Collections.Generic;
using java.util;

namespace dramevel.ip.bi.bics.objectservices.provider
{
    public interface IOsProviderNodeSystemPropertiesReader
    {
        bool readProperties(List l);
        bool isReadPropertiesSupported();
    }
}
