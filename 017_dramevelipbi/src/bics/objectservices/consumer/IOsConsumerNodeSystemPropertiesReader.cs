/*
 * Reads properties for an array of consumer nodes with a bool result, and reports whether that is
 * supported.
 */
namespace dramevel.ip.bi.bics.objectservices.consumer
{
    public interface IOsConsumerNodeSystemPropertiesReader
    {
        bool readProperties(IOsConsumerNode[] iocnarr);
        bool isReadPropertiesSupported();
    }
}
