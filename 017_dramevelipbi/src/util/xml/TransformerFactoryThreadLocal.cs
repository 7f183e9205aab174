/*
 * Gives each thread its own TransformerFactory, created on that thread's first get, with secure
 * processing switched on where the factory supports it.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using javax.xml.transform;

namespace dramevel.ip.bi.util.xml {
    [Modifiers( Modifiers.Super )]
    [SourceFile( "FactoryAccess.java" )]
    [InnerClass(null, 0)]
    [Signature( "Ljava/lang/ThreadLocal<Ljavax/xml/transform/TransformerFactory;>;" )]
    [EnclosingMethod( "dramevel.ip.bi.util.xml.FactoryAccess", null, null )]
    internal sealed class TransformerFactoryThreadLocal : ThreadLocal {
        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( new byte[] { 11, 134, 127, 12, 166 } )]
        protected override object initialValue() {
            // newInstance picks the factory implementation through the standard JAXP lookup.
            TransformerFactory _factory = TransformerFactory.newInstance();
            try {
                // This URI names the JAXP secure-processing feature, which asks the factory to
                // apply its secure-processing limits to transforms.
                _factory.setFeature( "http://javax.xml.XMLConstants/feature/secure-processing", true );
            } catch ( TransformerConfigurationException ) {
                // ignore: the factory does not support this feature
            }
            // The factory is returned whether or not the feature was set, so callers cannot tell
            // which case applied.
            return _factory;
        }
        
        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( 58 )]
        internal TransformerFactoryThreadLocal() {
        }
    }
}
