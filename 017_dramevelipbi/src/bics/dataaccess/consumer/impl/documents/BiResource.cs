/*
 * Presents an in-memory document as a resource built from a version number, a MIME type and a byte
 * array. Only the content, the content type, the name and the description are derived from this
 * data. Name and description both render the version as text. Every other metadata, lifecycle and
 * source getter returns null, or false for the KM flag. The constructor is internal, and the three
 * fields are assigned once in it and never changed afterwards.
 */
#region IKVM_JAVA_NET_ATTRIBUTES
#pragma warning disable 1591
#endregion
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.documents {
    using System;
    using dramevel.ip.bi.bics.dataaccess.consumer.km.assignment;
    using dramevel.ip.bi.bics.dataaccess.consumer.km.source;
    using dramevel.ip.bi.km.@base;
    using java.io;
    using java.lang;
    using java.util;
    
    
    [global::IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResource"})]
    public class BiResource : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResource, global::dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation {
        
        // Only used as text through getName and getDescription; no getter returns it as a number.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private int version;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private string mimeType;
        
        // Holds the caller's array by reference, so later changes to that array show up in any
        // stream returned by getContent.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private byte[] document;
        
        // Stores the arguments unchecked; null values are kept as given.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 169, 104, 103, 103, 103})]
        internal BiResource(int version, string mimeType, byte[] document) {
            this.version = version;
            this.mimeType = mimeType;
            this.document = document;
        }
        
        // None of the four lifecycle getters track anything, so each returns null and callers must
        // handle that.
        public virtual global::java.util.Date getCreatedOn() {
            return null;
        }
        
        public virtual global::java.util.Date getUpdatedOn() {
            return null;
        }
        
        public virtual string getUpdatedBy() {
            return null;
        }
        
        public virtual string getCreatedBy() {
            return null;
        }
        
        // The name is the version as decimal text, for example version 3 gives "3".
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(59)]
        public virtual string getName() {
            return global::java.lang.String.valueOf(this.version);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(64)]
        public virtual string getDescription() {
            // Returns the same text as getName, so the two cannot be told apart.
            return global::java.lang.String.valueOf(this.version);
        }
        
        // Returns null without throwing, although the signature declares a checked exception.
        [global::IKVM.Attributes.Throws(new string[] {
                "dramevel.ip.bi.km.base.BIKmBaseException"})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.km.assignment.IAssignment getAssignment() {
            return null;
        }
        
        [global::IKVM.Attributes.Throws(new string[] {
                "dramevel.ip.bi.km.base.NotSupportedException"})]
        public virtual string getUrl() {
            return null;
        }
        
        [global::IKVM.Attributes.Throws(new string[] {
                "dramevel.ip.bi.km.base.NotSupportedException"})]
        public virtual string getFeatures() {
            return null;
        }
        
        // Reports false, which marks this resource as not belonging to the KM store.
        public virtual bool isKMResource() {
            return false;
        }
        
        public virtual global::java.util.List getSupportedFunctions() {
            return null;
        }
        
        // Builds a new stream on each call, each starting at the first byte, so the content can be
        // read more than once.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(98)]
        public virtual global::java.io.InputStream getContent() {
            return new global::java.io.ByteArrayInputStream(this.document);
        }
        
        // Returns the MIME type exactly as passed to the constructor, which may be null.
        public virtual string getContentType() {
            return this.mimeType;
        }
        
        // There is no resource id or document source, so both return null.
        public virtual string getRid() {
            return null;
        }
        
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.km.source.IDocumentSource getDocumentSource() {
            return null;
        }
    }
}

#pragma warning restore 1591
