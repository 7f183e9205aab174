using dramevel.ip.bi.metadata;
using dramevel.ip.bi.metadata.impl;
using dramevel.ip.bi.web.metadata.v070;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// The metadata model's ordered storages, which merge another storage in at a position, and
    /// the check of an item's parameters against its metadata.
    /// </summary>
    public class MetadataTests
    {
        // The incoming storage brings a key the storage already holds at the insert position,
        // then a new one; both land at the position in their incoming order.
        [Fact]
        public void AStorageInsertedOverAKeyItHoldsKeepsItsOrder()
        {
            var groups = new OrderedUniqueMdGroupStorage();
            var incomingGroups = new OrderedUniqueMdGroupStorage();
            var items = new OrderedUniqueMdItemStorage();
            var incomingItems = new OrderedUniqueMdItemStorage();
            var parameters = new OrderedUniqueMdParameterStorage();
            var incomingParameters = new OrderedUniqueMdParameterStorage();
            foreach (string key in new[] { "A", "B" })
            {
                groups.addElement(key, new MdGroup((IMdModel)null));
                items.addElement(key, new MdItem((IMdModel)null));
                parameters.addElement(key, new MdParameter((MdModel)null));
            }
            foreach (string key in new[] { "B", "C" })
            {
                incomingGroups.addElement(key, new MdGroup((IMdModel)null));
                incomingItems.addElement(key, new MdItem((IMdModel)null));
                incomingParameters.addElement(key, new MdParameter((MdModel)null));
            }
            groups.insertStorageAt(incomingGroups, 0);
            items.insertStorageAt(incomingItems, 0);
            parameters.insertStorageAt(incomingParameters, 0);
            var expected = new object[] { "B", "C", "A" };
            Assert.Equal(expected, groups.toKeyArray(new object[0]));
            Assert.Equal(expected, items.toKeyArray());
            Assert.Equal(expected, parameters.toKeyArray());
        }

        [Fact]
        public void AnItemWithoutParametersPassesWithoutAParameterList()
        {
            Assert.True(MdUtils.validateParameters(null, new MdItem((IMdModel)null), null, null));
        }

        // The selector view parameter offers selector views, a type of its own beside the
        // selector's data provider.
        [Fact]
        public void TheSelectorViewParameterHelpsWithSelectorViews()
        {
            MdParameterF4Type f4 = SharedMetadataParameter.SELECTOR_VIEW.getF4Type();
            Assert.NotSame(MdParameterF4Type.SELECTOR_DATAPROVIDER_REFERENCE, f4);
            Assert.Equal("SELECTOR_VIEW_REFERENCE", f4.mapToConstant());
        }

        [Fact]
        public void ADistributionTypeIsFoundByItsNameInAnyCase()
        {
            Assert.Same(SharedMetadataParameter.DISTRIBUTION_TYPE_Value.F4_MAIL, SharedMetadataParameter.DISTRIBUTION_TYPE_Value.get("mail"));
        }
    }
}
