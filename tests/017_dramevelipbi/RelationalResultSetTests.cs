/*
 * Opens an application whose landscape maps the alias FILES to a file connection in the temporary
 * directory, then opens a query view on that alias with SAMPLE_DATA set, and checks the provider
 * result set built from it. Each data test builds its own application and query view, so the tests
 * share no state. The last two tests touch only constants and a bare date cell.
 */
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.@base.application.@base;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// Result sets of a query view over the relational sample source, opened as the hosting
    /// program starts the engine.
    /// </summary>
    public class RelationalResultSetTests
    {
        private static IApplicationBase CreateApplication()
        {
            ApplicationFactory.initializeOfficeLayer();
            IApplicationServiceDescription description = ApplicationFactory.createApplicationServiceDescription();
            // The landscape is created on the description's session anchor, so it lives in the
            // same session as the application built from that description.
            var landscape = new StandaloneConnectorLandscape(((ISessionBoundObject)description).getSessionAnchor());
            var system = new java.util.Properties();
            // The system name FILES is the alias that the query view description selects later.
            system.put("CONNECTION_TYPE", "FILE");
            system.put("PATH", System.IO.Path.GetTempPath());
            landscape.setSystem("FILES", system);
            description.setConnectorLandscape(landscape);
            description.setLocale(java.util.Locale.ENGLISH);
            return ApplicationFactory.createApplication(description);
        }

        private static IQueryView OpenSampleQueryView(IApplicationBase application)
        {
            // The service description is created in the application's session. The FILES alias and
            // the SAMPLE_DATA flag are set on it before the service is created from it.
            var description = (IQvServiceDescription)IQueryView.SERVICE_TYPE_QUERY_VIEW.createServiceDescription((ISessionBoundObject)application);
            description.setSystemAlias("FILES");
            description.getPropertiesExt().put("SAMPLE_DATA", "X");
            return (IQueryView)application.createService(description, application);
        }

        /// <summary>
        /// Casts the element at index to a tuple element and returns its characteristic member as a
        /// provider member, so the test can read both its info object and its name.
        /// </summary>
        private static IProviderInfoObjectMemberBase Member(java.util.List elements, int index) =>
            (IProviderInfoObjectMemberBase)((IProviderRsAxisTupleElement)elements.get(index)).getCharacteristicMember();

        [Fact]
        public void TheOverallResultRowHoldsTheResultOfEachRowCharacteristic()
        {
            IQueryView queryView = OpenSampleQueryView(CreateApplication());
            // Characteristics 4 and 5 go to the rows in this order, so element 0 of each row tuple
            // belongs to the first and element 1 to the second.
            queryView.getAxis(Axis.ROWS).getCharacteristics().add(queryView.getCharacteristics().get(4));
            queryView.getAxis(Axis.ROWS).getCharacteristics().add(queryView.getCharacteristics().get(5));

            // Goes through the internal interface to the provider's result set rather than the
            // consumer's.
            java.util.List tuples = ((IQueryViewInternal)queryView).getProviderObject().getResultSet().getAxis(Axis.ROWS).getTuples();
            java.util.List overall = ((IProviderRsAxisTuple)tuples.get(tuples.size() - 1)).getElements();

            Assert.Equal("LOWERCASE", Member(overall, 0).getInfoObject().getName());
            Assert.Equal("UPPERCASE", Member(overall, 1).getInfoObject().getName());
            // The member name is checked only on the inner element, which must be RESULT in the
            // last tuple.
            Assert.Equal("RESULT", ((IObject)Member(overall, 1)).getName());
        }

        [Fact]
        public void ConditionResultMembersAreToldByTheQueryViewMemberTypes()
        {
            Assert.Same(MemberType.CONDITION_RESULT, IQvCharacteristicMember.TYPE_CONDITION_RESULT);
            // A provider member built from that type code with no further argument must report
            // exactly the condition-others-result instance of the query view member types.
            Assert.Same(IQvCharacteristicMember.TYPE_CONDITION_OTHERS_RESULT, new ProviderCharacteristicMember(2000000502, null).getType());
        }

        [Fact]
        public void ADateCellWithoutADateReadsAsNull()
        {
            // A date cell constructed with no value renders as the text null.
            Assert.Equal("null", new RelRsDataCellDate().ToString());
        }
    }
}
