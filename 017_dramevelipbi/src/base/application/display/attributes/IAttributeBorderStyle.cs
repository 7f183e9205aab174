namespace dramevel.ip.bi.@base.application.display.attributes
{
	/// <summary>
	/// The style of one border: padding, line type, color and width.
	/// </summary>
	public interface IAttributeBorderStyle : IAttributePadding, IAttributeBorderType, IAttributeColorByRgb, IAttributeWidthByPixel
	{
	}
}
