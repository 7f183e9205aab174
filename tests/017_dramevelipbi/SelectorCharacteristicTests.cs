/*
 * Checks result-set sorting and member access on the first characteristic of a query view over the
 * sample source, and list equality of a provider attribute member built on fakes.
 * OpenSampleCharacteristic does the whole setup in one method: office layer, landscape with a
 * FILES system in the temp directory, application, then a query view with SAMPLE_DATA set. The
 * nested AttributeSource is handed to InterfaceFake for every interface the attribute needs, so
 * one object answers as system service, application, properties and metadata row.
 */
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// A characteristic's member sorting and member access, on a query view that an application
    /// opens over the relational sample source.
    /// </summary>
    public class SelectorCharacteristicTests
    {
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
            // Every call builds a new application and query view, so no two tests share a
            // characteristic.
            return (IQvCharacteristic)((IQueryView)app.createService(description, app)).getCharacteristics().get(0);
        }

        [Fact]
        public void ARejectedSortByMembersPresentationLeavesTheSortingAsItWas()
        {
            IQvCharacteristic characteristic = OpenSampleCharacteristic();
            var sorting = characteristic.getResultSetSorting();
            Sorting.Type before = sorting.getType();
            // Precondition: the starting type must not already be MEMBERS. Otherwise the final
            // equality would pass even if the rejected call had switched the type.
            Assert.NotEqual(Sorting.Type.MEMBERS, before);

            // Sorting by members in LONG_TEXT presentation must throw
            // UnsupportedOperationException.
            Assert.Throws<java.lang.UnsupportedOperationException>(() => sorting.setSortByMembersPresentation(characteristic, Presentation.LONG_TEXT));

            Assert.Equal(before, sorting.getType());
        }

        /// <summary>The system service of a BW provider, its application and an attribute's metadata row.</summary>
        public class AttributeSource
        {
            /// <summary>
            /// Returns an application fake built from this same object, so the application and the
            /// properties are answered by the methods of this class.
            /// </summary>
            public IApplication getApplication() => InterfaceFake<IApplication>.Of(this);
            public dramevel.ip.bi.@base.application.statistic.IStatisticManager getStatisticManager() => null;
            public dramevel.ip.bi.@base.application.environment.IPropertiesAccess getProperties() => InterfaceFake<dramevel.ip.bi.@base.application.environment.IPropertiesAccess>.Of(this);
            /// <summary>
            /// Fixed answers follow: every boolean lookup is false, an integer lookup with a
            /// default returns that default, getInt gives 1, and getString gives null.
            /// </summary>
            public bool getBooleanValue(object parameter) => false;
            public int getIntegerValue(object parameter, int defaultValue) => defaultValue;
            public bool getBoolean(string name) => false;
            public bool hasField(string name) => false;
            public int getInt(string name) => 1;
            public string getString(string name) => null;
        }

        [Fact]
        public void AnAttributeMemberWhoseKeyIsNotReadYetIsFoundAndRemovedFromAList()
        {
            var source = new AttributeSource();
            // Both fakes are built from the same source object. The remaining nulls and 0 are
            // passed as they stand.
            var attribute = new ProviderAttribute(InterfaceFake<ISystemService>.Of(source), InterfaceFake<IRfcStructure>.Of(source), null, null, 0);
            // Nothing else is called on the member before the list compares it, so equality must
            // work on a freshly built member.
            var member = new ProviderAttributeMember(7, attribute);
            var list = new java.util.ArrayList();
            list.add(member);

            Assert.True(list.contains(member));
            // remove returns true only when the list finds the member again, so this checks
            // equality a second time.
            Assert.True(list.remove(member));
        }

        [Fact]
        public void InPostedValuesModeWithNoRestrictingSelectionTheProviderGivesEveryMember()
        {
            IQvCharacteristic characteristic = OpenSampleCharacteristic();
            ((IInfoObjectMemberAccessor)characteristic).setMemberAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_POSTED_VALUES);
            // This is the provider object behind the characteristic, cast to its member access
            // support.
            var provider = (IProviderMemberAccessSupport)((IObjectProviderAccess)characteristic).getProviderObject();

            // getMembers(0) must give the same count as the no-argument getMembers(). The count
            // must also be above zero, so two empty lists cannot satisfy the check.
            int all = provider.getMembers(0).size();

            Assert.NotEqual(0, all);
            Assert.Equal(all, provider.getMembers().size());
        }
    }
}
