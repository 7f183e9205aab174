/*
 * Checks what the core's command processor refuses before a command runs: a changing command where
 * the workbook may not be changed, and any command while the processor is still initializing. It
 * also checks that a command runs when no office application is set, and that a cloned paste
 * command keeps its clipboard provider. NewProcessor installs a fresh host session and returns the
 * manager's main processor with one counting command registered. Each test then sets the state it
 * needs, such as EndInit or the connectivity context, before executing.
 */
using System;
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.pasting;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// The rules of the core's command processor, which the core's command manager creates as its
    /// main processor: what it refuses before a command runs.
    /// </summary>
    public class CommandProcessorRulesTests
    {
        /// <summary>
        /// Runs once before any test in the class, so logging, configuration and localisation are
        /// ready before any session or processor is built.
        /// </summary>
        static CommandProcessorRulesTests()
        {
            new LoggingInitialization().SetupLogging("BiCoreTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        /// <summary>
        /// Only serves to create a manager whose MainCommandProcessor NewProcessor takes.
        /// </summary>
        private sealed class CommandManager : CrCommandManager
        {
        }

        /// <summary>
        /// A workbook whose owner may not change it.
        /// </summary>
        private sealed class ReadOnlyApplication : ModelApplicationTests.HostApplication
        {
            /// <summary>
            /// Returning false is what makes the processor refuse the changing command in the first
            /// test.
            /// </summary>
            public override bool IsChangingAllowed() => false;
        }

        /// <summary>
        /// Counts its runs; it changes the workbook and runs even where it is not enabled.
        /// </summary>
        [Serializable]
        private sealed class ChangeCommand : CoCommandBase
        {
            /// <summary>
            /// Static and never reset, so it carries over between tests; each test reads it before
            /// executing and compares against that value rather than zero.
            /// </summary>
            public static int Runs;

            public ChangeCommand(ICoCommandProcessor processor) : base(processor)
            {
            }

            protected override void Init()
            {
                Init("Change", -1, "Change");
                // Marks the command as one that changes the workbook, which is the property the
                // read-only check looks at.
                IsChanging = true;
                IsForcingExecution = true;
            }

            /// <summary>
            /// The base also subscribes to the framework-wide DisableAll event through WPF's weak
            /// event manager, which does not load under Mono; the processor does not use it.
            /// </summary>
            protected override void Init(string name, int iconId, string text)
            {
                // Only stores the name, text and icon, without calling the base, so no event
                // subscription is made.
                Name = name;
                Text = text;
                IconId = iconId;
            }

            protected override void Dispose(bool disposing)
            {
            }

            public override void UpdateVisibleState(bool force)
            {
                SetVisibility(true, true, force);
            }

            protected override bool ExecuteCommand()
            {
                // The only effect of a run, so an unchanged count proves the command was refused
                // or dropped.
                Runs++;
                return true;
            }
        }

        /// <summary>
        /// The clipboard paste, without the base's subscription to the framework-wide event.
        /// </summary>
        [Serializable]
        private sealed class PasteCommand : CrCommandClipboardPaste
        {
            public PasteCommand(CoCommandProcessor processor) : base(processor)
            {
            }

            protected override void Init(string name, int iconId, string text)
            {
                Name = name;
                Text = text;
                IconId = iconId;
            }

            protected override void Dispose(bool disposing)
            {
            }
        }

        /// <summary>
        /// EndInit is not called here, so the processor is still initializing when it is returned;
        /// tests that need the command to run call EndInit themselves.
        /// </summary>
        private static CoCommandProcessor NewProcessor()
        {
            var session = new ModelApplicationTests.HostSession();
            // Each processor gets a new session, so messages and state from earlier tests are not
            // seen.
            CrSession.SetInstance(session);
            session.FormatHelper.Init();
            var processor = new CommandManager().MainCommandProcessor;
            // Confirms that the manager really hands out the core's processor type, whose rules
            // are under test.
            Assert.IsType<CrCommandProcessor>(processor);
            processor.AddCommand(new ChangeCommand(processor));
            return processor;
        }

        [Fact]
        public void AChangingCommandIsRefusedWithAMessageWhereTheWorkbookMayNotBeChanged()
        {
            var processor = NewProcessor();
            processor.EndInit();
            new ReadOnlyApplication().AssignConnectivityContext();
            int runs = ChangeCommand.Runs;

            processor.DoExecuteCommand(processor.GetCommand("Change"), null);

            Assert.Equal(runs, ChangeCommand.Runs);
            // A refused command must also leave nothing on the undo stack.
            Assert.Equal(0, processor.UndoCount);
            // Single fails unless exactly one message in the queue has this notification id.
            var message = CoSession.Instance.Messenger.GetMessageQueue().Single(m => m.NotificationId == 107011);
            Assert.Equal(CoeMessageType.Error, message.Severity);
        }

        [Fact]
        public void ACommandRunsToItsEndWhereNoOfficeApplicationProfilesIt()
        {
            var processor = NewProcessor();
            processor.EndInit();
            new ModelApplicationTests.HostApplication().AssignConnectivityContext();
            // With no office application set, the command must still run to its end.
            CrCofGlobals.CofApplication = null;
            int runs = ChangeCommand.Runs;

            processor.DoExecuteCommand(processor.GetCommand("Change"), null);

            Assert.Equal(runs + 1, ChangeCommand.Runs);
        }

        [Fact]
        public void APasteCommandThatReadsTheClipboardIsClonedWithItsProvider()
        {
            var processor = NewProcessor();
            // The provider is set before the command is added, so the clone is made from a command
            // that already holds it.
            var paste = new PasteCommand(processor) { SelectorPasteProvider = new CrWindowsClipboardManager() };
            processor.AddCommand(paste);

            var clone = (CrCommandClipboardPaste)processor.GetCommandClone(paste.Name);

            // The clone must carry a provider of the same type, or a cloned paste would lose its
            // clipboard source.
            Assert.IsType<CrWindowsClipboardManager>(clone.SelectorPasteProvider);
        }

        [Fact]
        public void ACommandIsDroppedWhileTheProcessorIsStillInitializing()
        {
            var processor = NewProcessor();
            int runs = ChangeCommand.Runs;

            // EndInit was never called, so the processor drops the command: neither the run count
            // nor the undo count changes.
            processor.DoExecuteCommand(processor.GetCommand("Change"), null);

            Assert.Equal(runs, ChangeCommand.Runs);
            Assert.Equal(0, processor.UndoCount);
        }
    }
}
