using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// A characteristic's member sorting, on a query view that an application opens over the
    /// relational sample source.
    /// </summary>
    public class SelectorCharacteristicTests
    {
        /// <summary>
        /// Every call initializes the office layer and builds a new application, landscape and
        /// query view, so no sorting change carries over between calls. The office layer comes
        /// first, then the file system landscape, then the application.
        /// </summary>
        private static IQvCharacteristic OpenSampleCharacteristic()
        {
            ApplicationFactory.initializeOfficeLayer();
            IApplicationServiceDescription application = ApplicationFactory.createApplicationServiceDescription();
            var landscape = new StandaloneConnectorLandscape(((ISessionBoundObject)application).getSessionAnchor());
            var system = new java.util.Properties();
            system.put("CONNECTION_TYPE", "FILE");
            system.put("PATH", System.IO.Path.GetTempPath());
            landscape.setSystem("FILES", system);
            application.setConnectorLandscape(landscape);
            application.setLocale(java.util.Locale.ENGLISH);
            IApplicationBase app = ApplicationFactory.createApplication(application);
            var description = (IQvServiceDescription)IQueryView.SERVICE_TYPE_QUERY_VIEW.createServiceDescription((ISessionBoundObject)app);
            description.setSystemAlias("FILES");
            description.getPropertiesExt().put("SAMPLE_DATA", "X");
            return (IQvCharacteristic)((IQueryView)app.createService(description, app)).getCharacteristics().get(0);
        }

        [Fact]
        public void ARejectedSortByMembersPresentationLeavesTheSortingAsItWas()
        {
            IQvCharacteristic characteristic = OpenSampleCharacteristic();
            var sorting = characteristic.getResultSetSorting();
            Sorting.Type before = sorting.getType();
            // The sorting must not already be by members. Otherwise the final check would pass
            // even if the rejected call had switched the type before throwing.
            Assert.NotEqual(Sorting.Type.MEMBERS, before);

            // The type is read again after the exception to show the call left the sorting
            // unchanged.
            Assert.Throws<java.lang.UnsupportedOperationException>(() => sorting.setSortByMembersPresentation(characteristic, Presentation.LONG_TEXT));

            Assert.Equal(before, sorting.getType());
        }
    }
}
