namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending
{
    /// <summary>
    /// The internal side of a characteristic of a blended query view.
    /// </summary>
    public interface IBlendedQvCharacteristicInternal
    {
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAttributes();
        string getName();
        string getSourceCharacteristicName(dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvBlendingSource source);
        bool isBlended();
        bool isStructure();
    }
}
