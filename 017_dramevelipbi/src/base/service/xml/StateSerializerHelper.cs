/*
 * Wraps another state serializer and adds conversions between its DOM-based state and XML text or
 * byte streams, all framed by one root tag name. Saving runs getStateXml, then
 * writeStateIntoDomWriter, which creates a DOM writer for the root tag and lets writeStateIntoDom
 * fill it from the wrapped serializer; the writer then emits the XML. Loading runs setStateByXml,
 * then a DOM reader made for the same root tag, then the wrapped serializer's readStateFromDom.
 * Both fields are set once in the constructor and only read afterwards, and the conversion paths
 * read them.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using dramevel.ip.bi.@base.service.objectfactory;
namespace dramevel.ip.bi.@base.service.xml
{
    [ImplementsAttribute(new string[] { 
    "dramevel.ip.bi.base.service.xml.IStateSerializer"
    })]
    public class StateSerializerHelper : global::java.lang.Object, global::dramevel.ip.bi.@base.service.xml.IStateSerializer, global::dramevel.ip.bi.@base.service.xml.IStateDomReader, global::dramevel.ip.bi.@base.service.xml.IStateDomWriter
    {
        // Receives the delegated reads, writes and supportsSetState queries; the class keeps no
        // state of its own beyond this and the root name.
        [ModifiersAttribute((Modifiers)18)]
        private global::dramevel.ip.bi.@base.service.xml.IStateSerializer serializer;
        
        // Root element name given to each DOM writer and reader the factory creates here, so XML
        // written and read through one instance is framed by the same root name.
        [ModifiersAttribute((Modifiers)18)]
        private string domRootTagName;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        159, 169, 104, 103, 103})]
        public StateSerializerHelper(global::dramevel.ip.bi.@base.service.xml.IStateSerializer serializer, string domRootTagName) : 
                base()
        {
            this.serializer = serializer;
            this.domRootTagName = domRootTagName;
        }

        // Renders the state into an in-memory buffer and decodes the bytes as UTF-8. If that
        // decoding reports an unsupported encoding, the literal text "Unsupported Encoding" is
        // returned in place of XML, and no exception reaches the caller.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        0, 102, 136, 127, 20, 129})]
        public virtual string getStateXml(long mode)
        {
            global::java.io.ByteArrayOutputStream outputStream = new global::java.io.ByteArrayOutputStream();
            getStateXml(((global::java.io.OutputStream) (outputStream)), mode);
            try
            {
                return outputStream.ToString("UTF-8");
            }
            catch (global::java.io.UnsupportedEncodingException)
            {
                return "Unsupported Encoding";
            }
        }

        // Builds a fresh DOM for the mode and lets that writer serialize itself to the stream; the
        // same mode value is passed to both steps.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        12, 104, 104})]
        public virtual void getStateXml(global::java.io.OutputStream outputStream, long mode)
        {
            global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter = writeStateIntoDomWriter(mode);
            ((global::dramevel.ip.bi.@base.service.xml.IDomWriter) domWriter).writeXml(outputStream, mode);
        }

        // Writes the state into a new DOM writer and then turns that writer into a reader, so
        // callers can walk the current state as a DOM without going through text.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        18, 104})]
        public virtual global::dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long mode)
        {
            global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter = writeStateIntoDomWriter(mode);
            return ((global::dramevel.ip.bi.@base.service.xml.IDomReader) ((global::dramevel.ip.bi.@base.service.xml.IDomWriter) domWriter).getReaderAndReset());
        }

        // Parses the string through getDomReader(string), which picks a text or byte path, then
        // applies it with defaultState false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        33, 104, 103})]
        public virtual void setStateByXml(string xml)
        {
            global::dramevel.ip.bi.@base.service.xml.IDomReader reader = getDomReader(xml);
            setStateByXml(((global::dramevel.ip.bi.@base.service.xml.IDomReader) reader));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        72, 111, 103})]
        public virtual void setStateByXml(global::java.io.InputStream inputStream)
        {
            global::dramevel.ip.bi.@base.service.xml.IDomReader reader = global::dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomReader(inputStream, true, true, this.domRootTagName);
            setStateByXml(((global::dramevel.ip.bi.@base.service.xml.IDomReader) reader));
        }

        // Passes false for defaultState and drops the serializer's boolean result; call
        // readStateFromDom directly when that result or a true flag is needed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        81, 110})]
        public virtual void setStateByXml(global::dramevel.ip.bi.@base.service.xml.IDomReader reader)
        {
            (((global::dramevel.ip.bi.@base.service.xml.IStateSerializer) serializer)).readStateFromDom(((global::dramevel.ip.bi.@base.service.xml.IDomReader) reader), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)114)]
        public virtual global::dramevel.ip.bi.@base.service.xml.IDomReader getDomReader(global::java.io.InputStream inputStream)
        {
            return ((global::dramevel.ip.bi.@base.service.xml.IDomReader) global::dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomReader(inputStream, true, true, this.domRootTagName));
        }

        // Chooses how to parse by searching, with ordinal comparison, for an XML declaration that
        // starts with version 1.0 followed by an encoding attribute.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        44, 130, 108, 103, 209, 140})]
        public virtual global::dramevel.ip.bi.@base.service.xml.IDomReader getDomReader(string xml)
        {
            int posStart = xml.IndexOf("<?xml version=\"1.0\" encoding=\"", StringComparison.Ordinal);
            // Declaration found: the factory parses the string as it is. For example, text
            // starting with the declaration gives posStart 0 and takes this branch, while a
            // declaration using single quotes or different spacing does not match and falls to the
            // byte path.
            if (posStart >= 0)
            {
                return ((global::dramevel.ip.bi.@base.service.xml.IDomReader) global::dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomReader(xml, true, true, this.domRootTagName));
            }
            else
            {
                // No matching declaration: Java's no-argument getBytes turns the text into bytes
                // using the platform default charset, and the result is parsed as a stream, the
                // same way setStateByXml(InputStream) does.
                global::java.io.ByteArrayInputStream input = new global::java.io.ByteArrayInputStream(global::java.lang.String.instancehelper_getBytes(xml));
                return getDomReader(((global::java.io.InputStream) input));
            }
        }

        // Shared by both saving paths; because writeStateIntoDom is virtual, a subclass override
        // changes what getStateXml and getStateDomReader produce.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        23, 108, 104})]
        private global::dramevel.ip.bi.@base.service.xml.IDomWriter writeStateIntoDomWriter(long mode)
        {
            global::dramevel.ip.bi.@base.service.xml.IDomWriter writer = global::dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomWriter(this.domRootTagName);
            writeStateIntoDom(((global::dramevel.ip.bi.@base.service.xml.IDomWriter) writer), mode);
            return ((global::dramevel.ip.bi.@base.service.xml.IDomWriter) writer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        99, 109})]
        public virtual void writeStateIntoDom(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
        {
            (((global::dramevel.ip.bi.@base.service.xml.IStateSerializer) serializer)).writeStateIntoDom(((global::dramevel.ip.bi.@base.service.xml.IDomWriter) domWriter), mode);
        }

        // Unlike setStateByXml, this passes the caller's defaultState through and returns the
        // serializer's result.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)140)]
        public virtual bool readStateFromDom(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
        {
            return (((global::dramevel.ip.bi.@base.service.xml.IStateSerializer) serializer)).readStateFromDom(((global::dramevel.ip.bi.@base.service.xml.IDomReader) domReader), defaultState);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)157)]
        public virtual bool supportsSetState()
        {
            return ((global::dramevel.ip.bi.@base.service.xml.IStateSerializer) serializer).supportsSetState();
        }

        // Chains to the two-argument constructor, so serializer and root name are set exactly as
        // there.
        [Obsolete]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 
        159, 184, 104})]
        public StateSerializerHelper(global::dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, global::dramevel.ip.bi.@base.service.xml.IStateSerializer serializer, string domRootTagName) : 
                this(serializer, domRootTagName)
        {
        }
    }
}
