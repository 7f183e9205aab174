/*
 * Runs commands through the main processor of a fresh command manager and checks the results, the
 * ProcessingStarted and ProcessingFinished events, and the undo and redo counts. Most tests
 * register an AddCommand, call EndInit, and then look the shared command up by name; one test
 * hands an unregistered command straight to the processor. AddCommand writes into one static
 * dictionary that all tests share. Each test uses a new GUID as its key, so one test's totals do
 * not show up in another's. The static constructor sets up logging and then configuration once,
 * before the first test of the class runs.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiCommon
{
    /// <summary>
    /// The command framework as the add-ins join it: a command manager with its main processor, a
    /// shared command registered at the processor and run, undone and redone through it.
    /// </summary>
    public class CommandProcessorTests
    {
        /// <summary>
        /// A static constructor runs once per class, so later tests reuse the logging and
        /// configuration it sets up.
        /// </summary>
        static CommandProcessorTests()
        {
            new LoggingInitialization().SetupLogging("BiCommonTests");
            new ConfigurationInitialisation().SetupConfiguration();
        }

        private sealed class CommandManager : CoCommandManager
        {
        }

        /// <summary>
        /// Adds its amount to a total that the test owns; undoing takes it away again.
        /// </summary>
        [Serializable]
        private sealed class AddCommand : CoCommandBase
        {
            /// <summary>
            /// This dictionary is shared by every AddCommand in every test and holds one entry per
            /// key; each test's GUID key keeps its entry separate.
            /// </summary>
            public static readonly Dictionary<string, int> Totals = new Dictionary<string, int>();

            public string Key;
            public int Amount;

            public AddCommand(ICoCommandProcessor processor, string key, int amount) : base(processor)
            {
                Key = key;
                Amount = amount;
            }

            protected override void Init()
            {
                // The name "Add" is the one that GetCommand("Add") finds. IsUndoable set to true
                // is what makes the processor count a run in UndoCount.
                Init("Add", -1, "Add");
                IsUndoable = true;
            }

            /// <summary>
            /// The base also subscribes to the framework-wide DisableAll event through WPF's weak
            /// event manager, which does not load under Mono; the processor does not use it.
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

            public override void UpdateVisibleState(bool force)
            {
                SetVisibility(true, true, force);
            }

            protected override bool ExecuteCommand()
            {
                // The first run for a key stores Amount, and later runs add to it. For example,
                // two runs with amount 2 give 2 and then 4.
                Totals[Key] = Totals.TryGetValue(Key, out var total) ? total + Amount : Amount;
                return true;
            }

            public override bool Undo()
            {
                // The indexer throws KeyNotFoundException if this key was never executed, so Undo
                // needs an earlier ExecuteCommand for the same key.
                Totals[Key] -= Amount;
                return true;
            }
        }

        [Fact]
        public void ACommandRunsThroughTheProcessorWithItsEventsAndIsUndoneAndRedone()
        {
            var key = Guid.NewGuid().ToString("N");
            var processor = new CommandManager().MainCommandProcessor;
            processor.AddCommand(new AddCommand(processor, key, 5));
            processor.EndInit();
            var started = new List<CoCommandBase>();
            var finished = new List<CoCommandBase>();
            processor.ProcessingStarted += (sender, e) => started.Add(e.Command);
            processor.ProcessingFinished += (sender, e) => finished.Add(e.Command);

            // This returns the registered instance. The events then report a different object,
            // which is checked just below.
            var shared = processor.GetCommand("Add");
            Assert.True(shared.Enabled);
            processor.DoExecuteCommand(shared);

            Assert.Equal(5, AddCommand.Totals[key]);
            var executed = Assert.Single(started);
            Assert.NotSame(shared, executed);
            Assert.Same(executed, Assert.Single(finished));
            Assert.Equal(1, processor.UndoCount);
            Assert.Equal(0, processor.RedoCount);

            // Undo also raises ProcessingFinished, so the finished list grows to two entries. The
            // undone step moves from the undo count to the redo count.
            processor.DoUndoCommand(1, true, null);

            Assert.Equal(0, AddCommand.Totals[key]);
            Assert.Equal(0, processor.UndoCount);
            Assert.Equal(1, processor.RedoCount);
            Assert.Equal(2, finished.Count);

            processor.DoRedoCommand(1, true, null);

            Assert.Equal(5, AddCommand.Totals[key]);
            Assert.Equal(1, processor.UndoCount);
            Assert.Equal(0, processor.RedoCount);
        }

        [Fact]
        public void ACommandThatAHandlerCancelsDoesNotRunAndIsNotUndoable()
        {
            var key = Guid.NewGuid().ToString("N");
            var processor = new CommandManager().MainCommandProcessor;
            processor.AddCommand(new AddCommand(processor, key, 3));
            processor.EndInit();
            // Cancelling in the start handler skips ExecuteCommand. ProcessingFinished is still
            // raised, with ProcessingStartedSkipped set, and nothing is added to the undo stack.
            processor.ProcessingStarted += (sender, e) => e.Cancel = true;
            CoProcessingFinishedEventArgs finished = null;
            processor.ProcessingFinished += (sender, e) => finished = e;

            processor.DoExecuteCommand(processor.GetCommand("Add"));

            Assert.False(AddCommand.Totals.ContainsKey(key));
            Assert.True(finished.ProcessingStartedSkipped);
            Assert.Equal(0, processor.UndoCount);
        }

        /// <summary>
        /// As the dialogs run theirs: a command made for the call, which no state update has enabled.
        /// </summary>
        [Fact]
        public void ACommandThatIsNotEnabledRunsWhenItIsHandedToTheProcessor()
        {
            var key = Guid.NewGuid().ToString("N");
            var processor = new CommandManager().MainCommandProcessor;
            processor.EndInit();
            // This command was never registered and no state update has run, so Enabled stays
            // false. The processor runs it anyway.
            var command = new AddCommand(processor, key, 4);
            Assert.False(command.Enabled);

            processor.DoExecuteCommand(command);

            Assert.Equal(4, AddCommand.Totals[key]);
        }

        [Fact]
        public void ANewCommandEmptiesTheRedoStack()
        {
            var key = Guid.NewGuid().ToString("N");
            var processor = new CommandManager().MainCommandProcessor;
            processor.AddCommand(new AddCommand(processor, key, 2));
            processor.EndInit();
            var shared = processor.GetCommand("Add");

            processor.DoExecuteCommand(shared);
            processor.DoExecuteCommand(shared);
            // Trace: two runs give a total of 4 and an undo count of 2. This undo brings the total
            // to 2, the undo count to 1 and the redo count to 1. The next run brings the total
            // back to 4 and the undo count to 2, and it clears the redo count.
            processor.DoUndoCommand(1, false, null);
            Assert.Equal(1, processor.RedoCount);

            processor.DoExecuteCommand(shared);

            Assert.Equal(0, processor.RedoCount);
            Assert.Equal(2, processor.UndoCount);
            Assert.Equal(4, AddCommand.Totals[key]);
        }
    }
}
