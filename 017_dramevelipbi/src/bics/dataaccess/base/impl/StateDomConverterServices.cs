/*
 * Static helpers that turn an IStateDomWriter's state into an XML string, plus date conversions
 * that pass straight through to DateUtils. Each getString variant creates a DOM writer, adds
 * header data taken from IObject name information where that applies, and lets the object write
 * its state for the given mode. It then serializes the writer into a byte buffer and returns the
 * text. If writeStateIntoDom throws, the exception is not propagated; the method returns an error
 * text naming the object's class instead of XML. The class holds no state.
 */
namespace dramevel.ip.bi.bics.dataaccess.@base.impl {
    using java;
    
    
    public abstract class StateDomConverterServices : java.lang.Object {
        
        /// <summary>
        /// Delegates directly to DateUtils.stringToDate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(121)]
        public static java.util.Date stringToDate(string dateString) {
            return dramevel.ip.bi.util.DateUtils.stringToDate(dateString);
        }
        
        /// <summary>
        /// The root tag is fixed as "Object". IObject instances get a child node named after the
        /// meta type for IMetaObject, or "Object" otherwise, with the object's name as second
        /// argument and a "text" attribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    159, 174, 107, 107, 107, 127, 2, 101, 150, 150, 
                    127, 15, 102, 159, 22, 102, 133, 127, 15, 102, 191, 
                    22, 103, 137, 127, 35, 98})]
        public static string getString(dramevel.ip.bi.@base.service.xml.IStateDomWriter domConverter, long mode) {
            dramevel.ip.bi.@base.service.xml.IDomWriter domWriter = dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomWriter("Object");
            // The node opened in this branch is closed by nodeCompleted after the state is
            // written, so the state ends up inside that node.
            if ((domConverter is dramevel.ip.bi.@base.application.@base.IObject)) {
                dramevel.ip.bi.@base.application.@base.IObject namedObject = ((dramevel.ip.bi.@base.application.@base.IObject)(domConverter));
                // This check is nested inside the IObject check because the node's name argument
                // still comes from IObject.getName.
                if ((domConverter is dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject)) {
                    domWriter.addNode(((dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject)(domConverter)).getType().getName(), namedObject.getName());
                }
                else {
                    domWriter.addNode("Object", namedObject.getName());
                }
                domWriter.addNodeAttribute("text", namedObject.getText());
                try {
                    domConverter.writeStateIntoDom(domWriter, mode);
                } catch (System.Exception t) {
                    // Any exception becomes a returned string such as "Error in:
                    // SomeClass.writeStateIntoDom()\n" followed by the exception's text, so the
                    // caller gets a string in both the success and the failure case.
                    java.lang.Exception throwable = ((java.lang.Exception)(java.lang.Throwable.__map(t, true)));
                    return new java.lang.StringBuilder(30).append("Error in: ").append(java.lang.Object.instancehelper_getClass(((object)(domConverter))).getName()).append(".writeStateIntoDom()\n").append(((java.lang.Throwable)(throwable)).ToString()).ToString();
                }
                // nodeCompleted is called only here, pairing with the addNode in this branch.
                domWriter.nodeCompleted();
            }
            else {
                try {
                    // An object that is not an IObject writes its state directly under the root,
                    // with no wrapping node.
                    domConverter.writeStateIntoDom(domWriter, mode);
                } catch (System.Exception t) {
                    java.lang.Exception throwable = ((java.lang.Exception)(java.lang.Throwable.__map(t, true)));
                    return new java.lang.StringBuilder(30).append("Error in: ").append(java.lang.Object.instancehelper_getClass(((object)(domConverter))).getName()).append(".writeStateIntoDom()\n").append(((java.lang.Throwable)(throwable)).ToString()).ToString();
                }
            }
            java.io.ByteArrayOutputStream bytes = new java.io.ByteArrayOutputStream();
            // The mode is passed to the serialization as well as to writeStateIntoDom.
            domWriter.writeXml(((java.io.OutputStream)(bytes)), mode);
            try {
                // The bytes are decoded as UTF-8. The checked UnsupportedEncodingException is
                // wrapped in BIBaseRuntimeException.
                return bytes.ToString("UTF-8");
            } catch (java.io.UnsupportedEncodingException e) {
                throw java.lang.Throwable.__unmap(((System.Exception)(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(((java.lang.Exception)(e))))));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(111)]
        public static string dateToString(java.util.Date date) {
            return dramevel.ip.bi.util.DateUtils.dateToString(date);
        }
        
        /// <summary>
        /// The caller chooses the root tag. An IObject adds only a "name" attribute at that level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    39, 103, 107, 182, 127, 15, 102, 159, 22, 102, 
                    102, 104})]
        public static string getString(dramevel.ip.bi.@base.service.xml.IStateDomWriter domConverter, string rootTag, long mode) {
            dramevel.ip.bi.@base.service.xml.IDomWriter domWriter = dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomWriter(rootTag);
            if ((domConverter is dramevel.ip.bi.@base.application.@base.IObject)) {
                domWriter.addNodeAttribute("name", ((dramevel.ip.bi.@base.application.@base.IObject)(domConverter)).getName());
            }
            try {
                domConverter.writeStateIntoDom(domWriter, mode);
            } catch (System.Exception t) {
                java.lang.Exception throwable = ((java.lang.Exception)(java.lang.Throwable.__map(t, true)));
                return new java.lang.StringBuilder(30).append("Error in: ").append(java.lang.Object.instancehelper_getClass(((object)(domConverter))).getName()).append(".writeStateIntoDom()\n").append(((java.lang.Throwable)(throwable)).ToString()).ToString();
            }
            domWriter.nodeCompleted();
            java.io.ByteArrayOutputStream bytes = new java.io.ByteArrayOutputStream();
            domWriter.writeXml(((java.io.OutputStream)(bytes)), mode);
            // ByteArrayOutputStream.toString without arguments decodes with the platform default
            // charset, unlike the two-argument overload, which asks for UTF-8.
            return bytes.ToString();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(21)]
        public StateDomConverterServices() {
        }
        
        /// <summary>
        /// The objectFactory argument is not used; the call is forwarded to the three-argument
        /// overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete()]
        [IKVM.Attributes.LineNumberTableAttribute(75)]
        public static string getString(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, dramevel.ip.bi.@base.service.xml.IStateDomWriter domConverter, string rootTag, long mode) {
            return getString(domConverter, rootTag, mode);
        }
    }
}
