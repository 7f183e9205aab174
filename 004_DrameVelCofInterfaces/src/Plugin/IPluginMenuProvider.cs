/*
 * Each factory-taking method lets a plugin add commands, ribbon entries, context menu items or
 * backstage content through the factory it receives. ExtendCustomUi takes no factory.
 */
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginMenuProvider
    {
        void ConfigureCommands(ICommandFactory iFactory);
        void ConfigureRibbonMenu(IRibbonFactory iFactory);
        void ConfigureContextMenu(IContextMenuFactory iFactory);
        void ConfigureBackstage(IBackstageFactory iFactory);
        void ExtendCustomUi();
    }
}
