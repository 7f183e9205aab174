/*
 * Describes a table cell style whose background color, style identifier and font settings (bold,
 * italic, color, size) are set only by the constructor, since no code in the class changes them
 * afterwards. Callers read the cell color and identifier directly. getFontStyle bundles the four
 * font settings into a separate font object on each call. The style always reports that it carries
 * a definition.
 */
using System;

using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.util;
using java.awt;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style{
	/// <summary>
	/// Nested helper type created inside TdCellStylePredefined.createStyle; it serves both the
	/// cell-style and the identifiable-style interfaces from the same stored values.
	/// </summary>
	[IKVM.Attributes.SourceFileAttribute("TdCellStylePredefined.java")]
	[IKVM.Attributes.InnerClassAttribute((string)null, default(IKVM.Attributes.Modifiers))]
	[IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdCellStylePredefined", "createStyle", "(Ljava.lang.String;Ljava.awt.Color;Ljava.awt.Color;ZZI)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle;")]
	[IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle"})]
	[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
	internal sealed class PredefinedCellStyle:java.lang.Object, ITdCellStyle, ITdStyleIdentifiable{
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Synthetic)]
		private java.awt.Color cellColor;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Synthetic)]
		private TdStyleId styleId;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Synthetic)]
		private bool fontBold;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Synthetic)]
		private java.awt.Color fontColor;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Synthetic)]
		private bool fontItalic;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Synthetic)]
		private int fontSize;

		
		
		// The two flags pass through an int and back without change, so fontBold equals c and
		// fontItalic equals e. The colors and the identifier are stored as given, including null.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)331)]
		internal PredefinedCellStyle(Color a, TdStyleId b, bool c, Color d, bool e, int f){
            
                int i = c ? 1 : 0;
            
                int j = e ? 1 : 0;
                cellColor = a;
                styleId = b;
                fontBold = i != 0;
                fontColor = d;
                fontItalic = j != 0;
                fontSize = f;
			
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)335)]
		public ITdCellStyle.ITdCellStyleFont getFontStyle(){
			// Each call builds a fresh font object from the stored values and passes this style as
			// its owner, so two calls return distinct objects with equal settings.
			return new PredefinedCellStyleFont(this, fontBold, fontColor, fontItalic, fontSize);
		}

        public Color getCellColor() {
            return cellColor;
        }
        public TdStyleId getStyleId() {
            return styleId;
        }
        // Returns false for every instance, whatever values it was built with.
        public bool isNoDefinition() {
            return false;
        }
    }
}
