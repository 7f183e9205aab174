/*
 * Holds the text of one location comment for a table design and moves it to and from XML:
 * serialize writes it as a LOCATION_COMMENT element, and deserialize builds a new object from the
 * reader's current string.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text
{
	public class TdLocationComment : global::java.lang.Object
	{
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string text;
		
		public const string XML_TAG = "LOCATION_COMMENT";
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 154, 104, 103})]
		public TdLocationComment(string text) : base()
		{
			this.text = text;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 159, 113})]
		public virtual void serialize(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
		{
			// The text is written unchanged as the element content under XML_TAG.
			domWriter.addElement(XML_TAG, this.text);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(25)]
		public static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdLocationComment deserialize(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader)
		{
			// No tag name is passed to the reader here, so the caller must already have positioned
			// it on the element that serialize wrote.
			return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdLocationComment(domReader.getString());
		}
		
		public virtual string getText()
		{
			return this.text;
		}
	}
}
