namespace dramevel.ip.bi.@base.service.xml
{
    /// <summary>
    /// An object that writes its state into a DOM; mode is a set of IStateSerializer.XML_MODE_* flags.
    /// </summary>
    public interface IStateDomWriter
    {
        void writeStateIntoDom(IDomWriter domWriter, long mode);
    }
}
