/*
 * Exposes a session's command manager through a read-only property.
 */
namespace dramevel.ip.bi.pioneer.common.main
{
    using dramevel.ip.bi.pioneer.common.commands;

    public interface ICommonSession
    {
        CoCommandManager CommandManager { get; }
    }
}
