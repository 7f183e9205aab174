/*
 * A concrete caption object that differs from MetadataCaption only by the 60-character name limit
 * that the base constructor grants to MetadataF4 instances.
 */
namespace dramevel.ip.bi.web.metadata.impl
{
	public class MetadataF4 : dramevel.ip.bi.web.metadata.impl.MetadataCaption, dramevel.ip.bi.web.metadata.IMetadataF4, dramevel.ip.bi.metadata.IMdName
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void wo()
		{
		}

		public MetadataF4(string name, java.lang.Class localizationClass, string caption, string description)
			: base(name, localizationClass, caption, description)
		{
		}
	}
}
