using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig;
using dramevel.ip.bi.pioneer.cofplugin.Commands;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.powerpoint.main;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Core.CustomUI.ContextMenu;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Office;
using Xunit;

namespace Program.Tests.BiCofPlugin
{
    /// <summary>
    /// The plug-in's ribbon listener on Core's own ribbon, backstage and context menu controls: the
    /// presentation plug-in's backstage, whose recent presentations are twenty slot buttons bound to
    /// their command, a gallery bound to the same command, and a context menu's dynamic menu bound as
    /// the spreadsheet plug-in binds its Members menu.
    /// </summary>
    public class RibbonCommandListenerTests
    {
        private const string RecentPresentations = "dramevel.ip.bi.pioneer.core.command.openPresentationsFromRecentList";
        private const string ChangePresentation = "dramevel.ip.bi.pioneer.core.command.changePresentation";

        /// <summary>The presentation session, with the command manager that its start makes.</summary>
        private sealed class Session : PaSession
        {
            public Session(CoCommandManager manager)
            {
                _commandManager = manager;
            }
        }

        private sealed class CommandManager : CoCommandManager
        {
        }

        /// <summary>Lists the presentations it is given, as a recent list does.</summary>
        [Serializable]
        private class RecentListCommand : CoCommandValueListBase
        {
            public RecentListCommand(CoCommandProcessor processor) : base(processor)
            {
            }

            protected override void Init()
            {
                Init(RecentPresentations, -1, "Open Presentation");
            }

            /// <summary>
            /// The base also subscribes to the framework-wide DisableAll event through WPF's weak
            /// event manager, which does not load under Mono.
            /// </summary>
            protected override void Init(string name, int iconId, string text)
            {
                Name = name;
                Text = text;
                IconId = iconId;
            }

            protected override void Dispose(bool disposing)
            {
            }

            protected override bool ExecuteCommand() => true;

            public void List(params string[] presentations) => List(presentations.Select(name => new CoCommandValue(name)).ToArray());

            public void List(params CoCommandValue[] values)
            {
                Values.Clear();
                Values.AddRange(values);
                OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
            }
        }

        /// <summary>The display of members, whose choices the Members menus list.</summary>
        [Serializable]
        private sealed class ChangePresentationCommand : RecentListCommand
        {
            public ChangePresentationCommand(CoCommandProcessor processor) : base(processor)
            {
            }

            protected override void Init()
            {
                Init(ChangePresentation, -1, "Members");
            }
        }

        /// <summary>Core's application, as far as the configurator and the listener read it.</summary>
        public class CofApplication
        {
            public IRibbonFactory RibbonFactory { get; } = new RibbonFactory();
            public IBackstageFactory BackstageFactory { get; } = new BackstageFactory();
            public IContextMenuFactory ContextMenuFactory { get; } = new ContextMenuFactory();
            public OfficeVersionEnum OfficeVersion => OfficeVersionEnum.Office2016;
        }

        [Fact]
        public void AValueListCommandListsItsValuesInAGalleryAndInTheSlotsOfARecentList()
        {
            AnalysisStart.Run();
            var manager = new CommandManager();
            CoCommandProcessor processor = manager.MainCommandProcessor;
            processor.AddCommand(new RecentListCommand(processor));
            processor.EndInit();
            CoSession.Instance = new Session(manager);
            var cof = new CofApplication();
            LoaderGlobals.CofApplication = InterfaceFake<ICofApplication>.Of(cof);
            // The plug-in's backstage adds a button to Core's support menu, which nothing here makes.
            cof.BackstageFactory.CreateMenuGroup("Backstage.Cof.Support.Menu.MenuGroup");
            new PptPlugin().ConfigureBackstage(cof.BackstageFactory);
            IRibbonGalleryControl gallery = cof.RibbonFactory.CreateGallery("Presentations");
            OfficePlugin.Controls[RecentPresentations].Add(new RibbonEntry(gallery, RibbonEntry.UpdatePropertyFlags.Values));
            new RibbonCommandListener().AttachEvents();
            var command = (RecentListCommand)processor.GetCommand(RecentPresentations);
            var slots = ((IBackstageMenuGroup)cof.BackstageFactory.GetControl(PptBackstageConfigurator.GROUP_OPEN_PRESENTATION_MENU_MENU_GROUP2))
                .GetControls().Cast<IBackstageButton>().ToList();

            command.List("Sales.pptx", "Costs.pptx", "Plan.pptx");

            Assert.Equal(new[] { "Sales.pptx", "Costs.pptx", "Plan.pptx" }, Enumerable.Range(0, 3).Select(i => gallery.GetItem(i).Label));
            Assert.Null(gallery.GetItem(3));
            Assert.Equal(20, slots.Count);
            Assert.Equal(new[] { "Sales.pptx", "Costs.pptx", "Plan.pptx" }, slots.Where(slot => slot.Visible).Select(slot => slot.Label));
            Assert.Equal(2, slots[2].Tag);

            command.List("Plan.pptx");

            Assert.Equal("Plan.pptx", gallery.GetItem(0).Label);
            Assert.Null(gallery.GetItem(1));
            Assert.Equal(new[] { "Plan.pptx" }, slots.Where(slot => slot.Visible).Select(slot => slot.Label));
            Assert.Equal(0, slots[0].Tag);
        }

        [Fact]
        public void AValueListCommandListsItsValuesInAContextMenusDynamicMenuAndAClickOnAnEntryRunsItWithThatIndex()
        {
            AnalysisStart.Run();
            var manager = new CommandManager();
            CoCommandProcessor processor = manager.MainCommandProcessor;
            var command = new ChangePresentationCommand(processor);
            processor.AddCommand(command);
            processor.EndInit();
            CoSession.Instance = new Session(manager);
            var cof = new CofApplication();
            LoaderGlobals.CofApplication = InterfaceFake<ICofApplication>.Of(cof);
            cof.BackstageFactory.CreateMenuGroup("Backstage.Cof.Support.Menu.MenuGroup");
            new PptPlugin().ConfigureBackstage(cof.BackstageFactory);
            // Bound as the spreadsheet plug-in's context menu binds its Members menu, as it stands once
            // the plug-in is active and no longer listens for its first click.
            IContextMenuDynamicMenu members = cof.ContextMenuFactory.CreateDynamicMenu("ContextMenu.AOPlugin.Members");
            OfficePlugin.Controls[ChangePresentation] = new List<RibbonEntry> { new RibbonEntry(members) };
            new RibbonCommandListener().AttachEvents();
            int executedIndex = -1;
            processor.ProcessingStarted += (sender, eventArgs) =>
                executedIndex = ((CoCommandValueListBase)eventArgs.Command).CreateCoCommandValueListBaseParameters().Index;

            command.List(new CoCommandValue("Text") { ToggleState = true }, new CoCommandValue("Key") { ToggleState = false }, new CoCommandValue("-"), new CoCommandValue("Sales"));

            ICustomUiElement[] entries = members.Controls.Values.ToArray();
            Assert.Equal(4, entries.Length);
            Assert.True(((IContextMenuToggleButton)entries[0]).Pressed);
            Assert.False(((IContextMenuToggleButton)entries[1]).Pressed);
            Assert.IsAssignableFrom<IContextMenuSeparator>(entries[2]);
            Assert.Equal("Sales", ((IContextMenuButton)entries[3]).Label);
            Assert.True(((IContextMenuButton)entries[3]).Visible);

            ((IContextMenuButton)entries[3]).FireActionEvent();

            Assert.Equal(3, executedIndex);
        }
    }
}
