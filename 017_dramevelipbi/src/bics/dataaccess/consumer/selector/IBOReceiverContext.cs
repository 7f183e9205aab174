namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// The context handed to a business object receiver.
    /// </summary>
    public interface IBOReceiverContext
    {
        string getCCTSName();
        string getCCTSNamespace();
        string getName();
        string getNamespace();
        string getNodeName();
        string getNodeNamespace();
        string getObjectBasedNavigationSystemAlias();
        java.util.List getSelection();
    }
}
