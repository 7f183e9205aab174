/*
 * Drives the workbook's information pane with synthesized left-button mouse events. A press on the
 * field tagged "WorkbookName" must make that field the command processor's first view. A move far
 * enough from the press must then raise DragStarted, whose handler throws a private exception so
 * the test can catch where the drag begins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.informationpane;
using dramevel.ip.bi.pioneer.excel.controls.informationpane;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiExcelBase
{
    /// <summary>
    /// The workbook's part of the information pane: a field pressed becomes the command context,
    /// and moved with the button held it starts a drag into the sheet.
    /// </summary>
    public class InformationPaneTests
    {
        /// <summary>
        /// Adds nothing; the test only needs an instance to reach its MainCommandProcessor.
        /// </summary>
        private sealed class CommandManager : CoCommandManager
        {
        }

        /// <summary>Ends the drag where the pane hands it to the system.</summary>
        private sealed class DragHandedOn : Exception
        {
        }

        static InformationPaneTests()
        {
            new LoggingInitialization().SetupLogging("BiExcelBaseTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        /// <summary>
        /// Walks depth first, each child followed by all of its descendants, so items nested inside
        /// panels are found too.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));

        /// <summary>The mouse as Windows Forms reports it to the field.</summary>
        private static void Mouse(Control field, string onEvent, int x, int y)
        {
            try
            {
                // OnMouseDown and OnMouseMove are protected on Control, so only reflection with
                // NonPublic reaches them.
                typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(field, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the inner exception so callers and Assert.Throws see DragHandedOn
                // itself, not the reflection wrapper.
                throw ex.InnerException;
            }
        }

        [Fact]
        public void AWorkbookFieldSetsTheCommandContextAndStartsADrag()
        {
            var processor = new CommandManager().MainCommandProcessor;
            processor.EndInit();
            var pane = new EaWBInformationControl { CommandProcessor = processor };
            pane.Init();
            // Single throws unless exactly one item carries that tag.
            CnInformationControlItem field = Descendants(pane).OfType<CnInformationControlItem>().Single(item => "WorkbookName".Equals(item.Tag));

            Mouse(field, "OnMouseDown", 2, 2);
            var view = (CnInformationPaneView)processor.CommandContext.FirstView;
            Assert.Equal("WorkbookName", view.Key);
            Assert.Equal(field.Header, view.Text);

            bool started = false;
            pane.DragStarted += () =>
            {
                started = true;
                throw new DragHandedOn();
            };
            // One pixel from the press at (2,2) starts no drag, while (40,40) is far enough to
            // start one.
            Mouse(field, "OnMouseMove", 3, 3);
            Assert.False(started);
            Assert.Throws<DragHandedOn>(() => Mouse(field, "OnMouseMove", 40, 40));
            Assert.True(started);
        }
    }
}
