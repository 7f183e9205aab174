namespace dramevel.ip.bi.@base.service.xml
{
    /// <summary>
    /// An object whose state can be restored from a DOM; the result tells whether the state changed.
    /// </summary>
    public interface IStateDomReader
    {
        bool readStateFromDom(IDomReader domReader, bool defaultState);
    }
}
