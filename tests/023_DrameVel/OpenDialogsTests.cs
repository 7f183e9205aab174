/*
 * Fills a CnListView with rows whose tags carry a system's name and description, then asks
 * CnOpenControlsHelper.SelectNode to select a given system.
 */
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiControls
{
    /// <summary>
    /// The list of systems of the open and save dialogs, and how a system is selected in it again
    /// after it was added or edited.
    /// </summary>
    public class OpenDialogsTests
    {
        static OpenDialogsTests()
        {
            new LoggingInitialization().SetupLogging("BiControlsTests");
            new ConfigurationInitialisation().SetupConfiguration();
        }

        /// <summary>
        /// The row text is the description, and the name lives only in the tag's info object, so
        /// two rows can look alike.
        /// </summary>
        private static ListViewItem Row(string name, string description) =>
            new ListViewItem(description) { Tag = new CoOpenTreeNode(name, false) { InfoObject = new CoBwInaSystemInfo { SystemName = name, SystemDescription = description } } };

        [Fact]
        public void ASystemIsSelectedByItsDescriptionAndNameAndOneWhoseDescriptionOnlyTheLastRowSharesSelectsNothing()
        {
            var list = new CnListView();
            list.Items.Add(Row("BW1", "Sales"));
            list.Items.Add(Row("BW2", "Sales"));
            var helper = new CnOpenControlsHelper();

            // Both rows read Sales, so only the name tells them apart: BW2 selects the second row,
            // and BW3, which matches no row's name, gives false.
            Assert.True(helper.SelectNode(list, new CoBwInaSystemInfo { SystemName = "BW2", SystemDescription = "Sales" }));
            Assert.True(list.Items[1].Selected);
            Assert.False(helper.SelectNode(list, new CoBwInaSystemInfo { SystemName = "BW3", SystemDescription = "Sales" }));
        }
    }
}
