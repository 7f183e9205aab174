/*
 * Describes a cell style that has a style id, a cell color, a font style and a no-definition flag.
 * Nested interfaces give the font properties and a builder that sets italic and font size before
 * build returns the style. Colors are java.awt.Color.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style {

	using java.awt;

	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdStyleIdentifiable" })]
    public interface ITdCellStyle : ITdStyleIdentifiable {

		Color getCellColor();

		ITdCellStyleFont getFontStyle();
		
    	// The style can report that it defines nothing, separately from its color and font
    	// getters.
    	bool isNoDefinition();

		[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
		[IKVM.Attributes.SourceFile("ITdCellStyle.java")]
		public interface ITdCellStyleFont {

			bool isBold();

			Color getFontColor();

			bool isItalic();

			int getFontSize();
		}
		
		// Each setter returns the builder so calls can be chained, and build returns the finished
		// ITdCellStyle.
		[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
		[IKVM.Attributes.SourceFile("ITdCellStyle.java")]
		public interface ITdCellStyleBuilder {

			ITdCellStyleBuilder setItalic(bool b);

			ITdCellStyleBuilder setFontSize(int i);

			ITdCellStyle build();
		}
	}

}
