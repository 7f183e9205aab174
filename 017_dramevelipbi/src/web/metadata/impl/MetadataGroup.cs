/*
 * Extends a captioned metadata entry with a position that is fixed at construction and read back
 * through getPosition.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.web.metadata.impl
{
	[Implements(new[]{"dramevel.ip.bi.web.metadata.IMetadataGroup"})]
	public class MetadataGroup : MetadataCaption, IMetadataGroup, dramevel.ip.bi.metadata.IMdName
	{
		[HideFromJava]
		static MetadataGroup()
		{
			MetadataCaption.ensureInitialized();
		}

		// The localization name fills both of the base constructor's last two parameters.
		[LineNumberTable(new byte[] {
    159, 168, 108, 104
})]
		[Signature("(Ljava/lang/String;Ljava/lang/Class<Lcom/sap/ip/bi/web/metadata/v070/Localizat" +
            "ion;>;Ljava/lang/String;I)V")]
		public MetadataGroup(string name, java.lang.Class localizationClass, string localizationName, int position) : base(name, localizationClass, localizationName, localizationName)
		{
			this.m_position = position;
		}

		public virtual int getPosition()
		{
			return this.m_position;
		}

		// Has no body; calling it still makes the runtime run this class's static constructor
		// first, which is how subclass static constructors chain initialization upward.
		public static new void ensureInitialized()
		{
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int m_position;
    }
}
