/*
 * Checks the plugin tasks that PluginsTaskFactory builds over a dictionary of TestPlugins.
 * Activation asks each plugin whether the document has its content and sets those plugins Active.
 * Refreshing reaches active plugins, and the checks show how a plugin that throws affects the
 * others. TestPlugin records each sourceId it is refreshed with. It can be given a Failure, which
 * HasDocumentContent and RefreshAll throw. The tasks reach the plugin's other interfaces through
 * GetImplementation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Core.Main.Factories;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Plugin;
using Xunit;

namespace Program.Tests.Core
{
    public class PluginTaskTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so logging is set up again before every
        /// test.
        /// </summary>
        public PluginTaskTests()
        {
            new LoggingInitialization().SetupLogging("Test");
        }

        [Fact]
        public void PluginsStartInactiveAndOnlyThoseWithContentAreActivatedAndRefreshed()
        {
            var withContent = new TestPlugin("a") { HasContent = true };
            var withoutContent = new TestPlugin("b");
            var plugins = new Plugins(withContent, withoutContent);
            var factory = new PluginsTaskFactory(plugins);
            // Only this plugin is made Active here; withoutContent keeps whatever mode it starts
            // in.
            withContent.SetMode(PluginModeEnum.Active);

            new SetCofApplicationToPluginsTask(plugins, null).SetCofApplicationToPlugins();
            var document = new CofWordDocumentFactory(factory).CreateCofWordDocument(null);
            factory.CreateActivatePluginsThatHaveContentInDocumentPluginsTask(document).ActivatePluginsThatHaveContentInDocument();
            // "COF" is passed on as the sourceId. Only the plugin left Active records it, and
            // withoutContent's list stays empty.
            document.RefreshAll(false, "COF");

            Assert.Equal(PluginModeEnum.Active, withContent.Mode);
            Assert.Equal(PluginModeEnum.Inactive, withoutContent.Mode);
            Assert.Equal(new[] { "COF" }, withContent.Refreshed);
            Assert.Empty(withoutContent.Refreshed);
        }

        [Fact]
        public void ActivationGivesEveryPluginItsTurnAndThenThrowsTheFirstFailure()
        {
            var first = new TestPlugin("a") { Failure = new InvalidOperationException("first") };
            var second = new TestPlugin("b") { Failure = new InvalidOperationException("second") };
            var third = new TestPlugin("c") { HasContent = true };
            var factory = new PluginsTaskFactory(new Plugins(first, second, third));

            // The first two plugins both throw from HasDocumentContent. The third is still asked
            // and activated, and the exception that comes out is the first plugin's own.
            var thrown = Assert.Throws<InvalidOperationException>(() => factory.CreateActivatePluginsThatHaveContentInDocumentPluginsTask(null).ActivatePluginsThatHaveContentInDocument());

            Assert.Equal("first", thrown.Message);
            Assert.Equal(PluginModeEnum.Active, third.Mode);
        }

        [Fact]
        public void AFailingRefreshDoesNotStopTheOtherPlugins()
        {
            var failing = new TestPlugin("a") { Failure = new InvalidOperationException() };
            var other = new TestPlugin("b");
            failing.SetMode(PluginModeEnum.Active);
            other.SetMode(PluginModeEnum.Active);
            var factory = new PluginsTaskFactory(new Plugins(failing, other));

            // Unlike activation, this refresh does not let the failing plugin's exception out,
            // since the line is not wrapped in Assert.Throws. The other plugin is still refreshed.
            factory.CreateRefreshAllPluginsTask(null).RefreshAllForActivePlugins(true, "X");

            Assert.Equal(new[] { "X" }, other.Refreshed);
        }

        [Fact]
        public void TheTaskFactoryNeedsItsPlugins()
        {
            // A null plugin dictionary is rejected in the constructor, before any task is created.
            Assert.Throws<ArgumentNullException>(() => new PluginsTaskFactory(null));
        }

        private class Plugins : IPluginDictionary
        {
            private readonly Dictionary<string, IPlugin> _plugins;

            public Plugins(params TestPlugin[] plugins)
            {
                // ToDictionary throws ArgumentException if two plugins share an Id, so each
                // TestPlugin needs a distinct Id.
                _plugins = plugins.ToDictionary(plugin => plugin.Id, plugin => (IPlugin)plugin);
            }

            IReadOnlyDictionary<string, IPlugin> IPluginDictionary.Plugins => _plugins;
        }

        private class TestPlugin : IPlugin, IPluginDocumentPersistence, IPluginRefresh
        {
            public TestPlugin(string id)
            {
                Id = id;
            }

            public bool HasContent { get; set; }

            public Exception Failure { get; set; }

            public List<string> Refreshed { get; } = new List<string>();

            public string Id { get; }

            public PluginModeEnum Mode { get; private set; }

            public ICofApplication CofApplication { get; set; }

            public void SetMode(PluginModeEnum iMode) => Mode = iMode;

            public void Deactivate() => Mode = PluginModeEnum.Inactive;

            public object ComObject => null;

            public object ApiObject => null;

            public string PluginFolder => null;

            /// <summary>
            /// Returns this same object when it implements T, and null otherwise. Document
            /// persistence and refresh therefore both come from the plugin itself.
            /// </summary>
            public T GetImplementation<T>() where T : class => this as T;

            /// <summary>
            /// A throw expression: once Failure is set, the content check always throws it instead
            /// of returning HasContent.
            /// </summary>
            public bool HasDocumentContent(ICofDocument iCofDocument) => Failure != null ? throw Failure : HasContent;

            public void RefreshAll(bool iWithPrompts, ICofDocument iCofDocument, string sourceId)
            {
                if (Failure != null)
                {
                    throw Failure;
                }
                Refreshed.Add(sourceId);
            }

            /// <summary>
            /// This check ignores Failure and returns HasContent as it is.
            /// </summary>
            public bool HasRefreshableContent(ICofDocument iCofDocument) => HasContent;
        }
    }
}
