namespace dramevel.ip.bi.@base.application.display.text
{
	/// <summary>
	/// A control that shows a text with its style, alignment and size.
	/// </summary>
	public interface ITextCtrl : dramevel.ip.bi.@base.application.display.control.IGenericCtrl, dramevel.ip.bi.@base.application.display.attributes.IAttributeText, dramevel.ip.bi.@base.application.display.attributes.IAttributeToolTip, dramevel.ip.bi.@base.application.display.attributes.IAttributeWrapping, dramevel.ip.bi.@base.application.display.attributes.IAttributeSemanticTextStyle, dramevel.ip.bi.@base.application.display.attributes.IAttributeFontWeight, dramevel.ip.bi.@base.application.display.attributes.IAttributeFontStyle, dramevel.ip.bi.@base.application.display.attributes.IAttributeTextDecoration, dramevel.ip.bi.@base.application.display.attributes.IAttributeSemanticTextColor, dramevel.ip.bi.@base.application.display.attributes.IAttributeFontColorByRgb, dramevel.ip.bi.@base.application.display.attributes.IAttributeBackgroundColorByRgb, dramevel.ip.bi.@base.application.display.attributes.IAttributeFontFamily, dramevel.ip.bi.@base.application.display.attributes.IAttributeFontSize, dramevel.ip.bi.@base.application.display.attributes.IAttributeHAlign, dramevel.ip.bi.@base.application.display.attributes.IAttributeVAlign, dramevel.ip.bi.@base.application.display.attributes.IAttributeWidthByPixel, dramevel.ip.bi.@base.application.display.attributes.IAttributeHeightByPixel, dramevel.ip.bi.@base.application.display.attributes.IAttributeHasFullWidth, dramevel.ip.bi.@base.application.display.attributes.IAttributeHasFullHeight
	{
	}
}
