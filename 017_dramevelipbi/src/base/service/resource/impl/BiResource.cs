/*
 * Holds a single URL supplied at construction and hands it back through getURL as the IBiResource
 * view of that resource.
 */
namespace dramevel.ip.bi.@base.service.resource.impl
{
	
	using IBiResource = dramevel.ip.bi.@base.service.resource.IBiResource;
    using URL = java.net.URL;
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.base.service.resource.IBiResource"})]
	public class BiResource:java.lang.Object, IBiResource
	{
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Private)]
		private URL myUrl;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 159, (byte) 153, (byte) 104, (byte) 103})]
		public BiResource(URL myUrl)
		{
			// The URL is stored without any check, so a null argument is later returned as null.
			this.myUrl = myUrl;
		}
		
		public virtual URL getURL()
		{
			return myUrl;
		}
	}
}
