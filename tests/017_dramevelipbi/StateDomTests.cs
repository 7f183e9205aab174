using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.service.xml.impl;
using dramevel.ip.bi.util.xml.impl;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// A state document written by the DOM writer and read back by the DOM reader that the
    /// state serializer and parser stand on, each set up from its description as the object
    /// factory does.
    /// </summary>
    public class StateDomTests
    {
        private static IDomReader Reader(string xml, string rootTagName)
        {
            var description = new DomReaderObjectDescription();
            description.addRootTagName(rootTagName);
            description.setInput(xml);
            var reader = new DomReader();
            reader.initialization(description);
            return reader;
        }

        [Fact]
        public void AWrittenStateDocumentReadsBackWithItsValues()
        {
            var description = new DomWriterObjectDescription();
            description.setRootTagName("STATE");
            IDomWriter writer = new DomWriter();
            writer.initialization(description);
            writer.addNode("VARIABLE", "V1");
            writer.addNodeAttribute("value", 2.5);
            writer.addElement("TEXT", "a < b & c");
            writer.nodeCompleted();
            writer.addNode("VARIABLE", "V2");
            writer.addNodeAttribute("value", "NULL");
            writer.nodeCompleted();
            var output = new pritatix.io.ByteArrayOutputStream();
            writer.writeXml(output, 3);

            IDomReader reader = Reader(output.ToString("UTF-8"), "STATE");
            Assert.Equal("STATE", reader.getName());
            reader.firstChild();
            Assert.Equal("V1", reader.getAttributeString("name"));
            Assert.Equal(2.5, reader.getAttributeDouble("value"));
            reader.firstChild();
            Assert.Equal("TEXT", reader.getName());
            Assert.Equal("a < b & c", reader.getString());
            reader.childrenCompleted();
            Assert.True(reader.next());
            Assert.Equal("V2", reader.getAttributeString("name"));
            Assert.Equal("NULL", reader.getAttributeString("value"));
            Assert.False(reader.next());
        }

        [Fact]
        public void AStateDocumentWithAnotherRootIsRejected()
        {
            Assert.Throws<BIBaseRuntimeException>(() => Reader("<OTHER/>", "STATE"));
        }
    }
}
