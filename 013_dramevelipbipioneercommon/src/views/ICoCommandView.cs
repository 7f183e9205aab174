/*
 * Extends the shared view state with a settable CoCommandBase.
 */
namespace dramevel.ip.bi.pioneer.common.views
{
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.models;
    
    public interface ICoCommandView : ICoCommandViewBase
    {
        CoCommandBase Command { get; set; }
    }
}
