/*
 * Gives a component one setter through which an IJsonService is passed in.
 */
namespace dramevel.ip.bi.bics.json.api
{
    public interface IJsonConsumer
    {
        void setJsonService(IJsonService ijs);
    }
}
