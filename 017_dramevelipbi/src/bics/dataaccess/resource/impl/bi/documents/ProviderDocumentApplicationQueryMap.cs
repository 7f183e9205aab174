/*
 * Defines only a public no-argument constructor that does nothing; there are no fields and no
 * further methods.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    public class ProviderDocumentApplicationQueryMap : java.lang.Object
    {
	    [
	    	LineNumberTable(8), 
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public ProviderDocumentApplicationQueryMap()
	    {
	    }
    }
}
