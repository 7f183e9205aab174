/*
 * Lets a table design style definition replace a predefined cell style. getRedefinition maps a
 * TdCellStylePredefined to a TdStyleRedefinition, which holds a cell color, a font color, bold and
 * italic flags and a font size. The holder has no setters. Anyone can construct it, but its
 * getters are internal, so only code in the same assembly reads the values back.
 */
using System;
using ikvm.runtime;
using java;
using java.lang;
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style {
public interface ITdCellStyleDefinition {
ITdCellStyleDefinition.TdStyleRedefinition getRedefinition(TdCellStylePredefined predefined);

[IKVM.Attributes.SourceFile("ITdCellStyleDefinition.java")]
[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public|IKVM.Attributes.Modifiers.Static)]
public class TdStyleRedefinition:java.lang.Object {
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
java.awt.Color cellColor=null;
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
bool bold=false;
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
java.awt.Color fontcolor=null;
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
bool italic=false;
/// <summary>
/// Stored as given; the constructor checks no range, so zero or negative sizes reach callers of
/// getFontSize.
/// </summary>
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
int fontSize=0;
internal virtual java.awt.Color getCellColor() { return cellColor; }
internal virtual java.awt.Color getFontColor() { return fontcolor; }
internal virtual bool isBold() { return bold; }
internal virtual bool isItalic() { return italic; }
internal virtual int getFontSize() { return fontSize; }
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 132, 134, 104, 103, 103, 103, 103, 104 })]
public TdStyleRedefinition(java.awt.Color cellColor, java.awt.Color fontcolor, bool bold, bool italic, int fontSize){
    // The flags pass through an int and back unchanged, so bold and italic are stored exactly as
    // given.
    int isBold;
    if (bold)
        isBold = 1;
    else
        isBold = 0;
    int isItalic;
    if (italic)
        isItalic = 1;
    else
        isItalic = 0;
    this.cellColor = cellColor;
    this.bold = isBold != 0;
    this.fontcolor = fontcolor;
    this.italic = isItalic != 0;
    this.fontSize = fontSize;
}
}
}
}
