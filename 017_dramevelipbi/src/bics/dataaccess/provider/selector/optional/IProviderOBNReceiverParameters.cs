/*
 * Exposes a list of BO contexts and an OBN operation string.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderOBNReceiverParameters {
        java.util.List getBOContexts();
        string getOBNOperation();
    }
}
