namespace dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata
{
    /// <summary>
    /// An extension that a master data exit adds to an info object.
    /// </summary>
    public interface IInfoObjectExtension
    {
        java.util.Collection getExitPresentations();
        string getMemberValue(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation);
        void prepareForMasterDataAccess(java.util.Collection infoObjectMembers, java.util.Collection presentations);
    }
}
