/*
 * Holds an immutable font style for a table design cell: bold, italic, a color and a size.
 * serialize writes it as DOM elements and leaves out values equal to the defaults that deserialize
 * assumes, so a written style reads back with the same values. equals and hashCode both use all
 * four fields, so equal styles hash equally.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    [
    	Modifiers(Modifiers.Super), 
    	Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle$ITdCellStyleFont" })
	]
    public sealed class TdCellStyleFont : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.ITdCellStyleFont
    {
	    [Modifiers(Modifiers.Private | Modifiers.Final)]
	    private bool bold;

	    [Modifiers(Modifiers.Private | Modifiers.Final)]
	    private bool italic;

	    [Modifiers(Modifiers.Private | Modifiers.Final)]
	    private java.awt.Color fontColor;

	    [Modifiers(Modifiers.Private | Modifiers.Final)]
	    private int fontSize;

	    public const string XML_TAG = "FONT_STYLE";

	    [
	    	LineNumberTable(new byte[] { 159, 134, 70, 104, 110, 139, 103, 103, 103, 104 }),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    internal TdCellStyleFont(bool isBold, bool isItalic, java.awt.Color color, int size)
	    {
		    bool bold = isBold;
		    bool italic = isItalic;
		    TdCellStyleFont cellStyleFont = this;
		    // A null color or a size of -1 throws IllegalArgumentException. Any other size,
		    // including other negative values, is accepted.
		    if (color == null || size == -1)
		    {
			    throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException());
		    }
		    this.bold = bold ? true : false;
		    this.italic = italic ? true : false;
		    this.fontColor = color;
		    this.fontSize = size;
	    }

	    [
	    	LineNumberTable(new byte[] { 67, 124, 107, 150, 107, 150, 108, 151 }),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    internal void serialize(dramevel.ip.bi.@base.service.xml.IDomWriter writer)
	    {
		    // Color is always written, as its getRGB int widened to long.
		    writer.addElement(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.COLOR.ToString(), (long) this.fontColor.getRGB());
		    if (this.bold)
		    {
			    writer.addElement(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.BOLD.ToString(), this.bold);
		    }
		    if (this.italic)
		    {
			    writer.addElement(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.ITALIC.ToString(), this.italic);
		    }
		    // Size 8 is left out because deserialize starts from 8, and bold and italic are
		    // written only when true because deserialize starts from false. Example: red, bold,
		    // not italic, size 8 writes only COLOR and BOLD and reads back as the same style.
		    if (this.fontSize != 8)
		    {
			    writer.addElement(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.SIZE.ToString(), (long) this.fontSize);
		    }
	    }

	    public bool isBold()
	    {
		    return this.bold;
	    }

	    public java.awt.Color getFontColor()
	    {
		    return this.fontColor;
	    }

	    public bool isItalic()
	    {
		    return this.italic;
	    }

	    public int getFontSize()
	    {
		    return (this.fontSize);
	    }

	    [
	    	LineNumberTable(new byte[] { 27, 98, 127, 3, 108, 127, 1, 127, 1 }),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public override int hashCode()
	    {
		    int hash = 1;
		    // Folds color, size, bold and italic with factor 31, using 1231 for true and 1237 for
		    // false as java.lang.Boolean does; int overflow wraps around. equals uses the same
		    // fields, so equal styles get equal hashes.
		    hash = 31 * hash + ((this.fontColor != null) ? this.fontColor.GetHashCode() : 0);
		    hash = 31 * hash + this.fontSize;
		    hash = 31 * hash + ((!this.bold) ? 1237 : 1231);
		    hash = 31 * hash + ((!this.italic) ? 1237 : 1231);
		    return hash;
	    }

	    [
	    	LineNumberTable(new byte[] { 37, 103, 130, 102, 130, 113, 130, 103, 107, 107, 130, 118, 130, 113, 130, 113, 130, 113, 130 }),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public override bool equals(object obj)
	    {
		    bool result;
		    if (this == obj)
		    {
			    result = true;
		    }
		    else
		    {
			    if (obj == null)
			    {
				    result = false;
			    }
			    else
			    {
				    // The classes must match exactly. This class is sealed, so in practice the
				    // other object must also be a TdCellStyleFont.
				    if (base.getClass() != java.lang.Object.instancehelper_getClass(obj))
				    {
					    result = false;
				    }
				    else
				    {
					    TdCellStyleFont cellStyleFont = (TdCellStyleFont) obj;
					    if (this.fontColor == null)
					    {
						    if (cellStyleFont.fontColor != null)
						    {
							    result = false;
							    return result;
						    }
					    }
					    else
					    {
						    // Colors compare by value with Equals, so two separate Color objects
						    // with the same RGB match.
						    if (!this.fontColor.Equals(cellStyleFont.fontColor))
						    {
							    result = false;
							    return result;
						    }
					    }
					    if (this.fontSize != cellStyleFont.fontSize)
					    {
						    result = false;
					    }
					    else
					    {
						    if (this.bold != cellStyleFont.bold)
						    {
							    result = false;
						    }
						    else
						    {
							    bool italicDiffers = this.italic != cellStyleFont.italic;
							    result = !italicDiffers;
						    }
					    }
				    }
			    }
		    }
		    return result;
	    }

	    [
	    	LineNumberTable(new byte[] { 80, 98, 98, 98, 130, 122, 141, 122, 135, 122, 135, 122, 136, 107 }),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    internal static TdCellStyleFont deserialize(dramevel.ip.bi.@base.service.xml.IDomReader reader)
	    {
		    int boldValue = 0;
		    java.awt.Color color = null;
		    int italicValue = 0;
		    int size = 8;
		    // This is a do-while, so the element the reader is on is handled before next is
		    // called; the reader must already be on the first child element. Elements with other
		    // names are ignored, and a repeated element keeps the last value read.
		    do
		    {
			    if (java.lang.String.instancehelper_equals(reader.getName(), dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.COLOR.ToString()))
			    {
				    // new Color(int) uses only the red, green and blue bits and yields an opaque
				    // color, so any transparency in the written getRGB value is not restored.
				    color = new java.awt.Color((int) reader.getInt());
			    }
			    if (java.lang.String.instancehelper_equals(reader.getName(), dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.BOLD.ToString()))
			    {
				    boldValue = (reader.getBoolean() ? 1 : 0);
			    }
			    if (java.lang.String.instancehelper_equals(reader.getName(), dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.ITALIC.ToString()))
			    {
				    italicValue = (reader.getBoolean() ? 1 : 0);
			    }
			    if (java.lang.String.instancehelper_equals(reader.getName(), dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.SIZE.ToString()))
			    {
				    size = (int) reader.getInt();
			    }
		    }
		    while (reader.next());
		    // If no COLOR element was read, color is still null and the constructor throws
		    // IllegalArgumentException; a SIZE of -1 throws the same way.
		    return new TdCellStyleFont(boldValue != 0, italicValue != 0, color, size);
	    }
    }
}
