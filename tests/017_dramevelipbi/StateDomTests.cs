/*
 * Exercises the DOM writer and reader from DomReaderWriterFactory, the state serializer writing a
 * transient hierarchy, and the view state converter. The writer builds a tree: addNode opens a
 * node, attributes and elements attach to the open node, and nodeCompleted closes it. writeXml
 * turns the tree into bytes that the reader parses again. The reader walks the tree: firstChild
 * descends, next moves to a sibling and returns false when there is none, and childrenCompleted
 * climbs back to the parent level. The static constructor activates the XML bundle before the
 * first test runs.
 */
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// A state document written by the DOM writer and read back by the DOM reader that the
    /// state serializer and parser stand on, and a view state converted through the DOM
    /// modifier; the object factory creates all three once the XML bundle has registered them.
    /// </summary>
    public class StateDomTests
    {
        static StateDomTests()
        {
            // Activation runs in the static constructor, so the registrations exist before any
            // test asks the factory for a writer or reader.
            new dramevel.ip.bi.bundle.@base.xml.Activator().activate();
        }

        [Fact]
        public void AWrittenStateDocumentReadsBackWithItsValues()
        {
            IDomWriter writer = DomReaderWriterFactory.createDomWriter("STATE");
            // V1 becomes the node's name attribute, as getAttributeString("name") on the reader
            // shows.
            writer.addNode("VARIABLE", "V1");
            writer.addNodeAttribute("value", 2.5);
            // The text holds < and &, which must survive writing and reading; the check on
            // getString covers both directions.
            writer.addElement("TEXT", "a < b & c");
            writer.nodeCompleted();
            writer.addNode("VARIABLE", "V2");
            // The literal string NULL is stored and must read back unchanged as a string.
            writer.addNodeAttribute("value", "NULL");
            writer.nodeCompleted();
            var output = new java.io.ByteArrayOutputStream();
            writer.writeXml(output, 3);

            // The bytes are decoded as UTF-8, and the reader is told to expect the root STATE.
            IDomReader reader = DomReaderWriterFactory.createDomReader(output.ToString("UTF-8"), "STATE");
            Assert.Equal("STATE", reader.getName());
            // Moves from the root onto V1, its first child.
            reader.firstChild();
            Assert.Equal("V1", reader.getAttributeString("name"));
            Assert.Equal(2.5, reader.getAttributeDouble("value"));
            // Descends into V1 to its TEXT element. childrenCompleted then returns to V1's level,
            // so next can move on to V2.
            reader.firstChild();
            Assert.Equal("TEXT", reader.getName());
            Assert.Equal("a < b & c", reader.getString());
            reader.childrenCompleted();
            Assert.True(reader.next());
            Assert.Equal("V2", reader.getAttributeString("name"));
            Assert.Equal("NULL", reader.getAttributeString("value"));
            // V2 is the last node under the root, so next reports false.
            Assert.False(reader.next());
        }

        [Fact]
        public void ADateTimeBefore1970IsWrittenWithItsTimeOfDay()
        {
            IDomWriter writer = DomReaderWriterFactory.createDomWriter("STATE");
            // A negative millisecond count puts the instant before the epoch. The expected text
            // below must keep both the date and the time of day.
            writer.addNodeAttributeDateTime("at", new java.util.Date(-144674955000L));
            var output = new java.io.ByteArrayOutputStream();
            writer.writeXml(output, 3);

            IDomReader reader = DomReaderWriterFactory.createDomReader(output.ToString("UTF-8"), "STATE");
            // The date-time is read back as a plain string: the date, a space, then the time.
            Assert.Equal("19650601 123045", reader.getAttributeString("at"));
        }

        [Fact]
        public void AConvertedViewStateHasItsNamesMappedAndNoServiceDescription()
        {
            var converter = new ViewStateConverterService();
            IViewStateConverterMappingObject mapping = converter.createMappingObject();
            // The source has an empty SERVICE_DESCRIPTION ahead of CHARACTERISTICS. The converted
            // document must lack it, which leaves CHARACTERISTICS as the first and only child of
            // the root.
            mapping.setSourceXML("<BICS_VIEW><SERVICE_DESCRIPTION/><CHARACTERISTICS>"
                + "<CHARACTERISTIC name=\"OLD_CHAR\"><MEMBER name=\"OLD_MEMBER\"/><MEMBER name=\"KEPT\"/></CHARACTERISTIC>"
                + "<CHARACTERISTIC name=\"OTHER\"/></CHARACTERISTICS></BICS_VIEW>");
            // Characteristic names and structure member names are mapped through separate maps.
            // KEPT and OTHER have no entry and must pass through unchanged.
            mapping.getCharacteristicMapping().put("OLD_CHAR", "NEW_CHAR");
            mapping.getStructureMemberMapping().put("OLD_MEMBER", "NEW_MEMBER");

            IDomReader reader = DomReaderWriterFactory.createDomReader(converter.convertXml(mapping), "BICS_VIEW");
            reader.firstChild();
            Assert.Equal("CHARACTERISTICS", reader.getName());
            Assert.False(reader.next());
            // Climbs back to the root, then two firstChild calls descend to CHARACTERISTICS and on
            // to its first CHARACTERISTIC.
            reader.childrenCompleted();
            reader.firstChild();
            reader.firstChild();
            Assert.Equal("NEW_CHAR", reader.getAttributeString("name"));
            reader.firstChild();
            Assert.Equal("NEW_MEMBER", reader.getAttributeString("name"));
            Assert.True(reader.next());
            Assert.Equal("KEPT", reader.getAttributeString("name"));
            // Leaves the members for the first CHARACTERISTIC's level, so next reaches OTHER.
            reader.childrenCompleted();
            Assert.True(reader.next());
            Assert.Equal("OTHER", reader.getAttributeString("name"));
        }

        // A conditional transient hierarchy with no conditions, standing for its own characteristic too.
        private sealed class ConditionalHierarchy
        {
            /// <summary>
            /// Fixed name H1 and a null text. getMdCharacteristic returns a fake built from this
            /// object.
            /// </summary>
            public string getName() => "H1";
            public string getText() => null;
            public IMdCharacteristic getMdCharacteristic() => InterfaceFake<IMdCharacteristic>.Of(this);
            /// <summary>
            /// The definition is a conditional-definition fake built from this object, so
            /// getSourceHierarchyName and getConditions below are what it reports.
            /// </summary>
            public ITransientHierarchyDefinition getTransientHierarchyDefinition() => InterfaceFake<IConditionalTransientHierarchyDefinition>.Of(this);
            public TransientHierarchyDefinitionType getTransientHierarchyDefinitionType() => TransientHierarchyDefinitionType.CONDITIONAL;
            public string getSourceHierarchyName() => "SOURCE";
            /// <summary>
            /// A new empty list on each call, so there are no conditions to write.
            /// </summary>
            public java.util.List getConditions() => new java.util.ArrayList();
        }

        [Fact]
        public void AConditionalTransientHierarchyIsWrittenWithinItsOwnNode()
        {
            IDomWriter writer = DomReaderWriterFactory.createDomWriter("STATE");
            // The caller opens and closes the TRANSIENT_HIERARCHY node itself. NEXT, written
            // afterwards, must come out as its sibling, which shows the serializer closed every
            // node it opened.
            writer.addNode("TRANSIENT_HIERARCHY");
            new StateDomSerializer().serializeTransientHierarchy(InterfaceFake<ITransientHierarchy>.Of(new ConditionalHierarchy()), writer, 0L);
            writer.nodeCompleted();
            writer.addElement("NEXT", "x");
            var output = new java.io.ByteArrayOutputStream();
            writer.writeXml(output, 3);

            IDomReader reader = DomReaderWriterFactory.createDomReader(output.ToString("UTF-8"), "STATE");
            reader.firstChild();
            Assert.Equal("TRANSIENT_HIERARCHY", reader.getName());
            reader.firstChild();
            Assert.Equal("TRANSIENT_HIERARCHY_DEFINITION", reader.getName());
            reader.firstChild();
            // Inside the definition come SOURCE_HIERARCHY_NAME, then CONDITIONS, and nothing after
            // them.
            Assert.Equal("SOURCE_HIERARCHY_NAME", reader.getName());
            Assert.True(reader.next());
            Assert.Equal("CONDITIONS", reader.getName());
            Assert.False(reader.next());
            // The first childrenCompleted returns to the definition's level. After next reports it
            // has no sibling, the second returns to the TRANSIENT_HIERARCHY level, where next
            // finds NEXT.
            reader.childrenCompleted();
            Assert.False(reader.next());
            reader.childrenCompleted();
            Assert.True(reader.next());
            Assert.Equal("NEXT", reader.getName());
            Assert.False(reader.next());
        }

        [Fact]
        public void AStateDocumentWithAnotherRootIsRejected()
        {
            // The reader expects the root STATE, so creating it on a document rooted at OTHER
            // throws BIBaseRuntimeException.
            Assert.Throws<BIBaseRuntimeException>(() => DomReaderWriterFactory.createDomReader("<OTHER/>", "STATE"));
        }
    }
}
