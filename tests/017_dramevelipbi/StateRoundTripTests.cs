/*
 * Writes characteristic state and selections with the state serializer and reads them back with
 * the state parser. It also feeds the parser hand-written documents whose content does not fit the
 * characteristic. Serializer and parser are made by their factories in the session of the
 * characteristic involved. A parse call takes the target and a reader positioned at the node to
 * read, and returns whether the read succeeded. Round-trip tests open two query views on one
 * application, change only the source, and compare the target. Characteristic 5 holds the UPPER
 * members and 7 the key figures such as INTEGER.
 */
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// A characteristic's state and a query view's member selection written by the state
    /// serializer and read back by the state parser, on query views that an application opens
    /// over the relational sample source, as the hosting program starts the engine: the office
    /// layer, a landscape with a file system, and the application built from its description.
    /// </summary>
    public class StateRoundTripTests
    {
        private static IApplicationBase CreateApplication()
        {
            ApplicationFactory.initializeOfficeLayer();
            IApplicationServiceDescription description = ApplicationFactory.createApplicationServiceDescription();
            var landscape = new StandaloneConnectorLandscape(((ISessionBoundObject)description).getSessionAnchor());
            var system = new java.util.Properties();
            system.put("CONNECTION_TYPE", "FILE");
            // Each call makes a fresh application. Tests that need two query views in one session
            // call it once and open both views on the result.
            system.put("PATH", System.IO.Path.GetTempPath());
            landscape.setSystem("FILES", system);
            description.setConnectorLandscape(landscape);
            description.setLocale(java.util.Locale.ENGLISH);
            return ApplicationFactory.createApplication(description);
        }

        private static IQueryView OpenSampleQueryView(IApplicationBase application)
        {
            // Each call opens a new query view. The round trips check the target's defaults before
            // touching the source, so the views do not share these settings.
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
            // Both views name characteristic 0 the same, and the target starts VISIBLE and
            // ASCENDING. The values checked at the end can therefore only come from the parsed
            // state.
            Assert.Equal(source.getName(), target.getName());
            Assert.Equal(Visibility.VISIBLE, target.getResultVisibility());
            Assert.Equal(Sorting.Direction.ASCENDING, target.getResultSetSorting().getDirection());
            // Only the source changes, to HIDDEN and DESCENDING.
            source.setResultVisibility(Visibility.HIDDEN);
            source.getResultSetSorting().setDirection(Sorting.Direction.DESCENDING);

            IDomWriter writer = DomReaderWriterFactory.createDomWriter("STATE");
            ((IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(source.getSessionAnchor())).serializeQvCharacteristic(source, writer, 0L);
            // The reader of the writer the serializer just filled goes straight to the parser,
            // which must report success.
            Assert.True(((IStateDomParser)IStateDomParser.FACTORY.instantiateObject(target.getSessionAnchor())).parseQvCharacteristic(target, writer.getReader(), false));

            Assert.Equal(Visibility.HIDDEN, target.getResultVisibility());
            Assert.Equal(Sorting.Direction.DESCENDING, target.getResultSetSorting().getDirection());
        }

        [Fact]
        public void AStoredPresentationTheCharacteristicLacksIsMappedToItsClosestOneOrDropped()
        {
            var target = (IQvCharacteristicInternal)OpenSampleQueryView(CreateApplication()).getCharacteristics().get(0);
            // Precondition: the characteristic offers KEY and DISPLAY_KEY, and the result set
            // shows DISPLAY_KEY.
            Assert.Equal(new object[] { Presentation.KEY, Presentation.DISPLAY_KEY }, target.getPresentations().unmodifiableList().toArray());
            Assert.Equal(new object[] { Presentation.DISPLAY_KEY }, target.getResultSetPresentations().unmodifiableList().toArray());
            // The stored list names DOCUMENT_LINK and KEY_NOT_COMPOUND, and neither is among the
            // presentations the characteristic offers.
            IDomReader reader = DomReaderWriterFactory.createDomReader("<STATE><RESULT_SET><PRESENTATIONS>"
                + "<PRESENTATION>DOCUMENT_LINK</PRESENTATION><PRESENTATION>KEY_NOT_COMPOUND</PRESENTATION>"
                + "</PRESENTATIONS></RESULT_SET></STATE>", "STATE");

            ((IStateDomParser)IStateDomParser.FACTORY.instantiateObject(target.getSessionAnchor())).parseQvCharacteristic(target, reader, false);

            // Afterwards no presentation type binding is left for RESULT_SET, and the result set
            // shows KEY alone in place of DISPLAY_KEY.
            Assert.Null(target.getPresentationTypeBinding(PresentationType.RESULT_SET));
            Assert.Equal(new object[] { Presentation.KEY }, target.getResultSetPresentations().unmodifiableList().toArray());
        }

        [Fact]
        public void AStoredMemberSortingByAnAttributeOnAPathTheCharacteristicLacksLeavesTheOtherSettingsRead()
        {
            var target = (IQvCharacteristicInternal)OpenSampleQueryView(CreateApplication()).getCharacteristics().get(0);
            // The SORTING node asks for MEMBERS sorting by attribute TEXT on a path naming
            // REMOVED, which the characteristic does not have. DIRECTION and RESULT_VISIBILITY
            // must still be read.
            IDomReader reader = DomReaderWriterFactory.createDomReader("<STATE><RESULT_SET><SORTING type=\"MEMBERS\" attribute=\"TEXT\">"
                + "<PATH><ATTRIBUTE>REMOVED</ATTRIBUTE></PATH><PRESENTATION>KEY</PRESENTATION><DIRECTION>DESCENDING</DIRECTION>"
                + "</SORTING><RESULT_VISIBILITY>HIDDEN</RESULT_VISIBILITY></RESULT_SET></STATE>", "STATE");

            ((IStateDomParser)IStateDomParser.FACTORY.instantiateObject(target.getSessionAnchor())).parseQvCharacteristic(target, reader, false);

            // The direction inside the unusable sorting node and the visibility after it both take
            // effect, so parsing goes on past the attribute it cannot resolve.
            Assert.Equal(Sorting.Direction.DESCENDING, target.getResultSetSorting().getDirection());
            Assert.Equal(Visibility.HIDDEN, target.getResultVisibility());
        }

        private static IInfoObjectMember SelectedMember(IQueryView queryView, int characteristic)
        {
            // Reads one characteristic's selection components. Exactly one is expected, a single
            // member, and that member is returned.
            var selection = ((ICharacteristic)queryView.getCharacteristics().get(characteristic)).getSelectionState().getComponents();
            Assert.Equal(1, selection.size());
            return ((ISingleMember)selection.get(0)).get();
        }

        [Fact]
        public void AFilterOnAMemberReadBackIntoAnotherQueryViewSelectsThatViewsMember()
        {
            IApplicationBase application = CreateApplication();
            IQueryView source = OpenSampleQueryView(application), target = OpenSampleQueryView(application);
            var uppercase = (ICharacteristic)source.getCharacteristics().get(5);
            // Source filters are UPPER3 on characteristic 5 and the key figure INTEGER on
            // characteristic 7. Characteristic 4 stays unfiltered.
            uppercase.getSelectionState().addMember(((IInfoObjectMemberAccessor)uppercase).getMember("UPPER3"));
            var keyfigures = (ICharacteristic)source.getCharacteristics().get(7);
            keyfigures.getSelectionState().addMember(((IInfoObjectMemberAccessor)keyfigures).getMember("INTEGER"));

            IDomWriter writer = DomReaderWriterFactory.createDomWriter("SELECTION_STATE");
            ((IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(uppercase.getSessionAnchor())).serializeSelection(source.getSelectionState(), writer, 0L, null);
            IDomReader reader = writer.getReader();
            // Moves from the SELECTION_STATE root onto the node the serializer wrote, which is
            // where parseSelection starts reading.
            reader.firstChild();
            Assert.True(((IStateDomParser)IStateDomParser.FACTORY.instantiateObject(uppercase.getSessionAnchor())).parseSelection(target.getSelectionState(), reader, false));

            // Assert.Same requires the target view's own member objects, not the source's members
            // carried over.
            Assert.Same(((IInfoObjectMemberAccessor)target.getCharacteristics().get(5)).getMember("UPPER3"), SelectedMember(target, 5));
            Assert.Same(((IInfoObjectMemberAccessor)target.getCharacteristics().get(7)).getMember("INTEGER"), SelectedMember(target, 7));
            // The INTEGER selection must also be a structure member of the query view.
            Assert.IsAssignableFrom<IQvStructureMember>(SelectedMember(target, 7));
            // Characteristic 4 had no filter in the source, so its selection must have no
            // components.
            Assert.Empty(((ICharacteristic)target.getCharacteristics().get(4)).getSelectionState().getComponents().toArray());
        }

        [Fact]
        public void AStoredFilterOnAMemberTheCharacteristicLacksIsKeptAsAKeyLiteral()
        {
            IQueryView target = OpenSampleQueryView(CreateApplication());
            // A hand-written cartesian product that filters UPPERCASE on UPPER99, a member the
            // sample characteristic does not have.
            IDomReader reader = DomReaderWriterFactory.createDomReader("<SELECTION type=\"CARTESIAN_PRODUCT\"><CHARACTERISTICS>"
                + "<CHARACTERISTIC name=\"UPPERCASE\"><SELECTIONS><SELECTION type=\"SINGLE_MEMBER\">"
                + "<MEMBER name=\"UPPER99\" type=\"MEMBER\" /></SELECTION></SELECTIONS></CHARACTERISTIC>"
                + "</CHARACTERISTICS></SELECTION>", "SELECTION");

            ((IStateDomParser)IStateDomParser.FACTORY.instantiateObject(((ICharacteristic)target.getCharacteristics().get(5)).getSessionAnchor())).parseSelection(target.getSelectionState(), reader, false);

            // The unknown member is kept as a literal in KEY presentation, whose key value is the
            // stored name.
            var literal = (ILiteralMember)SelectedMember(target, 5);
            Assert.Equal(Presentation.KEY, literal.getPresentation());
            Assert.Equal("UPPER99", ((IInfoObjectMember)literal).getValue(Presentation.KEY));
        }

        [Fact]
        public void AMemberTheCharacteristicLacksIsKeptAsAKeyLiteralOnlyWhereMissingValuesAreAllowed()
        {
            var uppercase = (ICharacteristic)OpenSampleQueryView(CreateApplication()).getCharacteristics().get(5);
            var parser = (IStateDomParser)IStateDomParser.FACTORY.instantiateObject(uppercase.getSessionAnchor());
            // Two empty single-member components on the same characteristic are parsed from the
            // same stored text. Only the last argument of parseSingleMember differs between them.
            var strict = (ISingleMember)uppercase.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
            var lenient = (ISingleMember)uppercase.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
            const string stored = "<SELECTION type=\"SINGLE_MEMBER\"><MEMBER name=\"UPPER99\" type=\"MEMBER\" /></SELECTION>";

            // With false the parse fails and leaves the component empty. With true it succeeds and
            // keeps UPPER99 as a KEY literal.
            Assert.False(parser.parseSingleMember(strict, DomReaderWriterFactory.createDomReader(stored, "SELECTION"), false, null, false));
            Assert.True(parser.parseSingleMember(lenient, DomReaderWriterFactory.createDomReader(stored, "SELECTION"), false, null, true));

            Assert.Null(strict.get());
            Assert.Equal(Presentation.KEY, ((ILiteralMember)lenient.get()).getPresentation());
            Assert.Equal("UPPER99", lenient.get().getValue(Presentation.KEY));
        }

        [Fact]
        public void TheTransientHierarchyRepositoryChangeHasItsEventType()
        {
            // The repository change constant must render as this event type text.
            Assert.Equal("transient_hierarchy_repository_changed", ITransientHierarchyRepository.__Fields.TRANSIENT_HIERARCHY_REPOSITORY_CHANGED.ToString());
        }
    }
}
