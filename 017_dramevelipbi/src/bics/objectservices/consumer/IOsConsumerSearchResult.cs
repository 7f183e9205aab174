/*
 * Returns the consumer nodes a search produced, as an array.
 */
namespace dramevel.ip.bi.bics.objectservices.consumer
{
    public interface IOsConsumerSearchResult
    {
        IOsConsumerNode[] getResult();
    }
}
