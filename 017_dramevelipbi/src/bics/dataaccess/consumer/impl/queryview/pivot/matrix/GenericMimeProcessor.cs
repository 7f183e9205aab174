/*
 * Implements the generic MIME processor contract without any transformation: the URL produced for
 * a URI is the URI itself.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix {
    using System;
    using System.Runtime.CompilerServices;
    using Processing = IKVM.Attributes.ProcessedByAttribute;
    using Source = IKVM.Attributes.SourceFileAttribute;
    using LineNumberTable = IKVM.Attributes.LineNumberTableAttribute;

    [IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.base.application.display.mime.IGenericMimeProcessor"})]
    public class GenericMimeProcessor : global::java.lang.Object, global::dramevel.ip.bi.@base.application.display.mime.IGenericMimeProcessor {
        [LineNumberTable(8)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GenericMimeProcessor() {
        }
        
        public virtual string generateMimeUrlFromUri(string uri) {
            // Identity mapping, so a null or empty URI comes back exactly as it was passed.
            return uri;
        }
    }
}
