/*
 * Holds the display settings of one text control as plain fields: text, tooltip, wrapping,
 * semantic style and colour, font weight, style and decoration, font family and size, font and
 * background colours, alignment and pixel size. The constructor creates the two colour objects and
 * then calls reset, which sets every other field to its default and resets both colour objects in
 * place. The getters and setters only read and write fields, with no range checks and no change
 * notices. Each colour object has its own use flag, and a setter for one leaves the other alone.
 * The identity, root and attached-object members keep nothing, and iterateOverChildren throws.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.display.text.impl
{
    [Implements(new string[] { "dramevel.ip.bi.base.application.display.text.ITextCtrl" })]
    public class TextCtrl : 
        java.lang.Object, 
        dramevel.ip.bi.@base.application.display.text.ITextCtrl, 
        dramevel.ip.bi.@base.application.display.control.IGenericCtrl, 
        dramevel.ip.bi.@base.application.display.features.IFeatureReset, 
        dramevel.ip.bi.@base.application.display.element.IDisplayElement, 
        dramevel.ip.bi.@base.application.display.control.ILocalIdBase, 
        dramevel.ip.bi.@base.application.display.control.ILocalId, 
        dramevel.ip.bi.@base.application.display.control.IUniqueId, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeText, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeToolTip, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeWrapping, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeSemanticTextStyle, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeFontWeight, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeFontStyle, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeTextDecoration, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeSemanticTextColor, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeFontColorByRgb, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeBackgroundColorByRgb, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeFontFamily, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeFontSize, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeHAlign, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeVAlign, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeWidthByPixel, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeHeightByPixel, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeHasFullWidth, 
        dramevel.ip.bi.@base.application.display.attributes.IAttributeHasFullHeight
    {
        // Created once in the constructor and kept across reset, which resets this object rather
        // than replacing it; paired with m_useFontColor, which reset sets false.
        private dramevel.ip.bi.@base.application.display.attributes.IRgb m_fontColor;

        // Handled like m_fontColor and paired with m_useBackgroundColor.
        private dramevel.ip.bi.@base.application.display.attributes.IRgb m_backgroundColor;

        private string m_text;

        private string m_tooltip;

        // The only flag reset sets to true; the other boolean fields all start false.
        private bool m_wrapping;

        private dramevel.ip.bi.@base.application.display.attributes.GenericSemanticTextStyle m_semanticTextStyle;

        // Holds the value read by getFontWeight and written by setFontWeight; reset sets it to
        // PREDEFINED.
        private dramevel.ip.bi.@base.application.display.attributes.GenericFontWeight m_isBold;

        private dramevel.ip.bi.@base.application.display.attributes.GenericFontStyle m_isItalic;

        private dramevel.ip.bi.@base.application.display.attributes.GenericTextDecoration m_decoration;

        private dramevel.ip.bi.@base.application.display.attributes.GenericSemanticTextColor m_semanticTextColor;

        private bool m_useBackgroundColor;

        private string m_font;

        // Read together with m_fontSizeUnit; after reset the pair is -1 and PX until the setters
        // are called.
        private int m_fontSize;

        private dramevel.ip.bi.@base.application.display.attributes.GenericSizeUnit m_fontSizeUnit;

        private bool m_useFontColor;

        private dramevel.ip.bi.@base.application.display.attributes.GenericAlignment m_vAlign;

        private dramevel.ip.bi.@base.application.display.attributes.GenericAlignment m_hAlign;

        // Width and height both start at -1 after reset, and the full width and full height flags
        // are stored apart from them, so setting one leaves the others as they were.
        private int m_width;

        private int m_height;

        private bool m_hasFullWidth;

        private bool m_hasFullHeight;

        // Restores the state of a new control; the constructor calls it, and it can be called
        // again to reuse the control. It calls reset on the current colour objects, so both must
        // be non-null, and an IRgb passed in through setFontColor or setBackgroundColor and also
        // held elsewhere is reset for those holders too.
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 112, 103, 103, 103, 107, 107, 107, 107, 139, 107, 135, 135, 103, 139, 107, 135, 107, 139, 103, 103, 103, 103 })
		]
		public virtual void reset()
		{
			this.m_text = null;
			this.m_tooltip = null;
			this.m_wrapping = true;
			this.m_semanticTextStyle = dramevel.ip.bi.@base.application.display.attributes.GenericSemanticTextStyle.STANDARD;
			this.m_isBold = dramevel.ip.bi.@base.application.display.attributes.GenericFontWeight.PREDEFINED;
			this.m_isItalic = dramevel.ip.bi.@base.application.display.attributes.GenericFontStyle.PREDEFINED;
			this.m_decoration = dramevel.ip.bi.@base.application.display.attributes.GenericTextDecoration.PREDEFINED;
			this.m_semanticTextColor = dramevel.ip.bi.@base.application.display.attributes.GenericSemanticTextColor.DEFAULT;
			// Resets the existing object instead of assigning a new one, so a reference earlier
			// returned by getBackgroundColor is still this control's colour afterwards.
			this.m_backgroundColor.reset();
			this.m_useBackgroundColor = false;
			this.m_font = null;
			// The getters return this -1, like width and height below, until a setter stores
			// another value.
			this.m_fontSize = -1;
			this.m_fontSizeUnit = dramevel.ip.bi.@base.application.display.attributes.GenericSizeUnit.PX;
			this.m_fontColor.reset();
			this.m_useFontColor = false;
			this.m_vAlign = dramevel.ip.bi.@base.application.display.attributes.GenericAlignment.BEGIN;
			this.m_hAlign = dramevel.ip.bi.@base.application.display.attributes.GenericAlignment.BEGIN;
			this.m_width = -1;
			this.m_height = -1;
			this.m_hasFullWidth = false;
			this.m_hasFullHeight = false;
		}

		public virtual dramevel.ip.bi.@base.application.display.attributes.GenericAlignment getHAlign()
		{
			return this.m_hAlign;
		}

		public virtual dramevel.ip.bi.@base.application.display.attributes.GenericAlignment getVAlign()
		{
			return this.m_vAlign;
		}

		// Both colour objects must exist before reset runs, because reset calls reset on them;
		// reset then gives all other fields their first values. As reset is virtual, a subclass
		// override runs here before that subclass's own constructor body.
		[LineNumberTable(new byte[] { 93, 232, 159, 183, 240, 74, 240, 160, 64, 134 }), MethodImpl(MethodImplOptions.NoInlining)]
		public TextCtrl()
		{
			dramevel.ip.bi.@base.application.display.attributes.impl.Rgb.ixp();
			this.m_fontColor = new dramevel.ip.bi.@base.application.display.attributes.impl.Rgb();
			dramevel.ip.bi.@base.application.display.attributes.impl.Rgb.ixp();
			this.m_backgroundColor = new dramevel.ip.bi.@base.application.display.attributes.impl.Rgb();
			this.reset();
		}

		// The id is discarded, so getLocalId and getId return null whatever was passed.
		public virtual void setLocalId(string localId)
        {
        }

		public virtual string getText()
		{
			return this.m_text;
		}

		public virtual void setText(string lText)
		{
			this.m_text = lText;
		}

        public virtual string getTooltip()
		{
			return this.m_tooltip;
		}

        public virtual void setTooltip(string lTooltip)
		{
			this.m_tooltip = lTooltip;
		}

		public virtual bool getWrapping()
		{
			return this.m_wrapping;
		}

        public virtual void setWrapping(bool lWrapping)
		{
			this.m_wrapping = lWrapping;
		}

        public virtual dramevel.ip.bi.@base.application.display.attributes.GenericSemanticTextStyle getSemanticTextStyle()
		{
			return this.m_semanticTextStyle;
		}

        public virtual void setSemanticTextStyle(dramevel.ip.bi.@base.application.display.attributes.GenericSemanticTextStyle textStyle)
		{
			this.m_semanticTextStyle = textStyle;
		}

        public virtual dramevel.ip.bi.@base.application.display.attributes.GenericFontWeight getFontWeight()
		{
			return this.m_isBold;
		}

        public virtual void setFontWeight(dramevel.ip.bi.@base.application.display.attributes.GenericFontWeight isBold)
		{
			this.m_isBold = isBold;
		}

        public virtual dramevel.ip.bi.@base.application.display.attributes.GenericFontStyle getFontStyle()
		{
			return this.m_isItalic;
		}

        public virtual void setFontStyle(dramevel.ip.bi.@base.application.display.attributes.GenericFontStyle isItalic)
		{
			this.m_isItalic = isItalic;
		}

        public virtual dramevel.ip.bi.@base.application.display.attributes.GenericTextDecoration getTextDecoration()
		{
			return this.m_decoration;
		}

        public virtual void setTextDecoration(dramevel.ip.bi.@base.application.display.attributes.GenericTextDecoration textDecoration)
		{
			this.m_decoration = textDecoration;
		}

        public virtual dramevel.ip.bi.@base.application.display.attributes.GenericSemanticTextColor getSemanticTextColor()
		{
			return this.m_semanticTextColor;
		}

        public virtual void setSemanticTextColor(dramevel.ip.bi.@base.application.display.attributes.GenericSemanticTextColor textColor)
		{
			this.m_semanticTextColor = textColor;
		}

        // Returns the held object itself, so changes made through it alter this control's font
        // colour without a setter call.
        public virtual dramevel.ip.bi.@base.application.display.attributes.IRgb getFontColor()
		{
			return this.m_fontColor;
		}

        // Stores the reference only; it does not turn m_useFontColor on, which takes a separate
        // setUseFontColor(true).
        public virtual void setFontColor(dramevel.ip.bi.@base.application.display.attributes.IRgb color)
		{
			this.m_fontColor = color;
		}

		public virtual void setUseFontColor(bool useFontColor)
		{
			this.m_useFontColor = useFontColor;
		}

		public virtual bool useFontColor()
		{
			return this.m_useFontColor;
		}

		public virtual dramevel.ip.bi.@base.application.display.attributes.IRgb getBackgroundColor()
		{
			return this.m_backgroundColor;
		}

		// Like setFontColor, stores the reference and leaves m_useBackgroundColor as it was.
		public virtual void setBackgroundColor(dramevel.ip.bi.@base.application.display.attributes.IRgb rgb)
		{
			this.m_backgroundColor = rgb;
		}

		public virtual void setUseBackgroundColor(bool useBackgroundColor)
		{
			this.m_useBackgroundColor = useBackgroundColor;
		}

		public virtual bool useBackgroundColor()
		{
			return this.m_useBackgroundColor;
		}

        public virtual string getFontFamily()
		{
			return this.m_font;
		}

        public virtual void setFontFamily(string font)
		{
			this.m_font = font;
		}

		public virtual int getFontSize()
		{
			return this.m_fontSize;
		}

		// Any int is stored, including -1, the value reset leaves.
		public virtual void setFontSize(int fontSize)
		{
			this.m_fontSize = fontSize;
		}

		public virtual dramevel.ip.bi.@base.application.display.attributes.GenericSizeUnit getFontSizeUnit()
		{
			return this.m_fontSizeUnit;
		}

		public virtual void setFontSizeUnit(dramevel.ip.bi.@base.application.display.attributes.GenericSizeUnit fontSizeUnit)
		{
			this.m_fontSizeUnit = fontSizeUnit;
		}

		public virtual void setHAlign(dramevel.ip.bi.@base.application.display.attributes.GenericAlignment alignment)
		{
			this.m_hAlign = alignment;
		}

		public virtual void setVAlign(dramevel.ip.bi.@base.application.display.attributes.GenericAlignment alignment)
		{
			this.m_vAlign = alignment;
		}

		// Returns whatever getHAlign returns; since that call is virtual, a subclass override of
		// getHAlign decides this result too.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(425)]
		public virtual dramevel.ip.bi.@base.application.display.attributes.GenericAlignment getHAlignNormalized()
		{
			return this.getHAlign();
		}

		// Works like getHAlignNormalized, for the vertical alignment.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(430)]
		public virtual dramevel.ip.bi.@base.application.display.attributes.GenericAlignment getVAlignNormalized()
		{
			return this.getVAlign();
		}

		public virtual int getWidth()
		{
			return this.m_width;
		}

		public virtual void setWidth(int width)
		{
			this.m_width = width;
		}

		public virtual int getHeight()
		{
			return this.m_height;
		}

		public virtual void setHeight(int height)
		{
			this.m_height = height;
		}

		public virtual bool hasFullWidth()
		{
			return this.m_hasFullWidth;
		}

		public virtual void setHasFullWidth(bool hasFullWidth)
		{
			this.m_hasFullWidth = hasFullWidth;
		}

		public virtual bool hasFullHeight()
		{
			return this.m_hasFullHeight;
		}

		public virtual void setHasFullHeight(bool hasFullHeight)
		{
			this.m_hasFullHeight = hasFullHeight;
		}

		// setAttachedObject discards its argument, so this returns null on every call.
		public virtual object getAttachedObject()
		{
			return null;
		}

		public virtual void setAttachedObject(object @object)
		{
		}

		public virtual string getLocalId()
		{
			return null;
		}

		public virtual string getId()
		{
			return null;
		}

		// Throws UnsupportedOperationException on every call, so a processor handed here never
		// visits any element.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(499)]
		public virtual void iterateOverChildren(dramevel.ip.bi.@base.application.display.element.IDisplayProcessor processor)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		// No reference to the root element is kept.
		public virtual void setRoot(dramevel.ip.bi.@base.application.display.element.IDisplayElement lroot)
		{
		}
	}
}
