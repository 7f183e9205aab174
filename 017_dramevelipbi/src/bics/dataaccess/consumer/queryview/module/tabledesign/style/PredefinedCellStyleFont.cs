/*
 * Holds a fixed set of font settings (bold, italic, colour and size) together with the
 * PredefinedCellStyle passed in as owner, and hands them out through the cell-style font
 * interface's getters. All values are set in the constructor, and nothing in this class changes
 * them afterwards, so every call returns what was supplied at construction.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style
{
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	[global::IKVM.Attributes.InnerClassAttribute(null, 0)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle$ITdCellSt" + 
		"yleFont" })]
	[global::IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdCellStylePredef" + 
		"ined$1", "getFontStyle", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.IT" + 
		"dCellStyle$ITdCellStyleFont;")]
	[global::IKVM.Attributes.SourceFileAttribute("TdCellStylePredefined.java")]
	internal sealed class PredefinedCellStyleFont : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.ITdCellStyleFont
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal PredefinedCellStyle owner;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private bool bold;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private java.awt.Color fontColor;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private bool italic;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private int fontSize;

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(335)]
		internal PredefinedCellStyleFont(PredefinedCellStyle owner, bool bool2, java.awt.Color color, bool bool3, int i)
		{
			// The two flags pass through an int (1 or 0) and back to bool: bool2 = true gives int2
			// = 1, and 1 != 0 makes bold true, so the stored flags always equal the arguments.
			int int2 = bool2 ? 1 : 0;
			int int3 = bool3 ? 1 : 0;
			this.owner = owner;
			bold = int2 != 0;
			// The colour reference is stored as given, and a null colour is accepted and later
			// returned by getFontColor.
			fontColor = color;
			italic = int3 != 0;
			// The size is kept without a range check, so zero or negative values come back
			// unchanged from getFontSize.
			fontSize = i;
		}

		public bool isBold()
		{
			return bold;
		}

		
		public java.awt.Color getFontColor()
		{
			return fontColor;
		}

		public bool isItalic()
		{
			return italic;
		}

		public int getFontSize()
		{
			return fontSize;
		}
	}
}
