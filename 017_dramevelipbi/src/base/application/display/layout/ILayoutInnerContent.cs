using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.features;

namespace dramevel.ip.bi.@base.application.display.layout
{
	/// <summary>
	/// A layout cell holding one display element with its alignment and size.
	/// </summary>
	public interface ILayoutInnerContent : IFeatureReset, IAttributeContent, IAttributeVAlign, IAttributeHAlign, IAttributeWidthByPixel, IAttributeHasFullWidth, IAttributeHeightByPixel, IAttributeHasFullHeight
	{
	}
}
