/*
 * Checks custom UI controls. A ribbon item with only a label appears in the generated XML.
 * Context-menu and ribbon containers get their children through UpdateControls and relay each
 * child's click to OnIndexChangedAction. Backstage tabs that are created with an insert position
 * are reordered around a tab that is created later.
 */
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Core.CustomUI.ContextMenu.Controls;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using Xunit;

namespace Program.Tests.Core
{
    public class CustomUiTests
    {
        [Fact]
        public void AnItemWithOnlyALabelIsWrittenToTheRibbonMarkup()
        {
            Assert.Contains("label=\"Sum\"", new RibbonItemControl("sum") { Label = "Sum" }.GetXML());
        }

        [Fact]
        public void ChildrenGivenThroughUpdateControlsPassTheirClicksOnOnce()
        {
            var clicks = new List<string>();
            var contextButton = new ContextMenuButton(new RibbonId("copy", RibbonId.IdTypeEnum.Addin));
            var contextMenu = new ContextMenuControlContainerHelper(new RibbonId("menu", RibbonId.IdTypeEnum.Addin));
            contextMenu.OnIndexChangedAction += (control, id, index) => clicks.Add("menu " + index);
            var ribbonButton = new RibbonButtonControl("refresh");
            var ribbonGroup = new RibbonControlContainerHelperControl("group");
            ribbonGroup.OnIndexChangedAction += (control, id, index) => clicks.Add("group " + index);

            // UpdateControls is called twice with the same child, yet each click is expected only
            // once. A repeated update must therefore not attach the child's handler a second time.
            // Index 0 is the child's position in the enumerator.
            for (var update = 0; update < 2; update++)
            {
                contextMenu.UpdateControls(Children(contextButton));
                ribbonGroup.UpdateControls(Children(ribbonButton));
            }
            contextButton.FireActionEvent();
            ribbonButton.FireActionEvent();

            Assert.Equal(new[] { "menu 0", "group 0" }, clicks);
        }

        [Fact]
        public void ABackstageTabPlacedBeforeOrAfterALaterTabEndsBesideIt()
        {
            var before = new BackstageFactory();
            before.CreateTab("moved", new InsertPosition(InsertPosition.InsertPositionEnum.InsertBefore, "last"));
            before.CreateTab("middle");
            before.CreateTab("last");
            var after = new BackstageFactory();
            after.CreateTab("moved", new InsertPosition(InsertPosition.InsertPositionEnum.InsertAfter, "last"));
            after.CreateTab("middle");
            after.CreateTab("last");

            // The tab order is only checked after GetXML, which is where the insert positions have
            // taken effect. The tabs were created as moved, middle, last. InsertBefore "last"
            // gives middle, moved, last, and InsertAfter gives middle, last, moved.
            before.GetXML();
            after.GetXML();

            Assert.Equal(new[] { "middle", "moved", "last" }, before.Tabs.Select(tab => tab.Id));
            Assert.Equal(new[] { "middle", "last", "moved" }, after.Tabs.Select(tab => tab.Id));
        }

        /// <summary>
        /// Builds the one-element enumerator of id/control pairs that UpdateControls takes, keyed
        /// by the control's own Id.
        /// </summary>
        private static IEnumerator<KeyValuePair<string, ICustomUiElement>> Children(ICustomUiElement control)
        {
            return new[] { new KeyValuePair<string, ICustomUiElement>(control.Id, control) }.AsEnumerable().GetEnumerator();
        }
    }
}
