/*
 * A selectable item with a settable key and model object that can check a command and clone
 * itself.
 */
namespace dramevel.ip.bi.pioneer.common.views
{
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.models;

    public interface ICoSelectable
    {
        string Key { get; set; }

        ICoModel ModelObject { get; set; }

        bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext);

        ICoSelectable Clone();
    }
}
