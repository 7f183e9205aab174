namespace dramevel.ip.bi.@base.service.session
{
    /// <summary>
    /// An object that belongs to one session and hands out that session's anchor.
    /// </summary>
    public interface ISessionBoundObject
    {
        ISessionAnchor getSessionAnchor();
    }
}
