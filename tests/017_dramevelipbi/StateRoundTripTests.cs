using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// A characteristic's state written by the state serializer and read back by the state
    /// parser, on query views that an application opens over the relational sample source, as
    /// the hosting program starts the engine: the office layer, a landscape with a file system,
    /// and the application built from its description.
    /// </summary>
    public class StateRoundTripTests
    {
        private static IApplicationBase CreateApplication()
        {
            ApplicationFactory.initializeOfficeLayer();
            IApplicationServiceDescription description = ApplicationFactory.createApplicationServiceDescription();
            var landscape = new StandaloneConnectorLandscape(((ISessionBoundObject)description).getSessionAnchor());
            var system = new pritatix.util.Properties();
            system.put("CONNECTION_TYPE", "FILE");
            system.put("PATH", System.IO.Path.GetTempPath());
            landscape.setSystem("FILES", system);
            description.setConnectorLandscape(landscape);
            description.setLocale(pritatix.util.Locale.ENGLISH);
            return ApplicationFactory.createApplication(description);
        }

        private static IQueryView OpenSampleQueryView(IApplicationBase application)
        {
            var description = (IQvServiceDescription)IQueryView.SERVICE_TYPE_QUERY_VIEW.createServiceDescription((ISessionBoundObject)application);
            description.setSystemAlias("FILES");
            description.getPropertiesExt().put("SAMPLE_DATA", "X");
            return (IQueryView)application.createService(description, application);
        }

        [Fact]
        public void ACharacteristicStateReadBackIntoAnotherQueryViewTakesItsSettings()
        {
            IApplicationBase application = CreateApplication();
            var source = (IQvCharacteristicInternal)OpenSampleQueryView(application).getCharacteristics().get(0);
            var target = (IQvCharacteristicInternal)OpenSampleQueryView(application).getCharacteristics().get(0);
            Assert.Equal(source.getName(), target.getName());
            Assert.Equal(Visibility.VISIBLE, target.getResultVisibility());
            Assert.Equal(Sorting.Direction.ASCENDING, target.getResultSetSorting().getDirection());
            source.setResultVisibility(Visibility.HIDDEN);
            source.getResultSetSorting().setDirection(Sorting.Direction.DESCENDING);

            IDomWriter writer = DomReaderWriterFactory.createDomWriter("STATE");
            ((IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(source.getSessionAnchor())).serializeQvCharacteristic(source, writer, 0L);
            Assert.True(((IStateDomParser)IStateDomParser.FACTORY.instantiateObject(target.getSessionAnchor())).parseQvCharacteristic(target, writer.getReader(), false));

            Assert.Equal(Visibility.HIDDEN, target.getResultVisibility());
            Assert.Equal(Sorting.Direction.DESCENDING, target.getResultSetSorting().getDirection());
        }

        [Fact]
        public void AStoredPresentationTheCharacteristicLacksIsMappedToItsClosestOneOrDropped()
        {
            var target = (IQvCharacteristicInternal)OpenSampleQueryView(CreateApplication()).getCharacteristics().get(0);
            Assert.Equal(new object[] { Presentation.KEY, Presentation.DISPLAY_KEY }, target.getPresentations().unmodifiableList().toArray());
            Assert.Equal(new object[] { Presentation.DISPLAY_KEY }, target.getResultSetPresentations().unmodifiableList().toArray());
            IDomReader reader = DomReaderWriterFactory.createDomReader("<STATE><RESULT_SET><PRESENTATIONS>"
                + "<PRESENTATION>DOCUMENT_LINK</PRESENTATION><PRESENTATION>KEY_NOT_COMPOUND</PRESENTATION>"
                + "</PRESENTATIONS></RESULT_SET></STATE>", "STATE");

            ((IStateDomParser)IStateDomParser.FACTORY.instantiateObject(target.getSessionAnchor())).parseQvCharacteristic(target, reader, false);

            Assert.Null(target.getPresentationTypeBinding(PresentationType.RESULT_SET));
            Assert.Equal(new object[] { Presentation.KEY }, target.getResultSetPresentations().unmodifiableList().toArray());
        }
    }
}
