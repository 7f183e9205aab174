/*
 * Holds the style of a border as four plain fields: a color, a padding, a line type and a pixel
 * width, each read and written through its own getter and setter. The constructor runs reset, so a
 * new instance and a reset one start with the same values.
 */
namespace dramevel.ip.bi.@base.application.display.attributes.impl
{
	using GenericLineType = dramevel.ip.bi.@base.application.display.attributes.GenericLineType;
	using IAttributeBorderStyle = dramevel.ip.bi.@base.application.display.attributes.IAttributeBorderStyle;
	using IRgb = dramevel.ip.bi.@base.application.display.attributes.IRgb;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using java;
	using Object = java.lang.Object;

	[ImplementsAttribute(new string[] {"dramevel.ip.bi.base.application.display.attributes.IAttributeBorderStyle"})]
	public class AttributeBorderStyle : Object, IAttributeBorderStyle, IAttributePadding, IAttributeBorderType, IAttributeColorByRgb, IAttributeWidthByPixel
	{
		/// <summary>
		/// @link IAttributeColorByRgb
		/// </summary>
		private IRgb m_color;

		/// <summary>
		/// @link IAttributePadding
		/// </summary>
		private int m_padding;

		/// <summary>
		/// @link IAttributeBorderType
		/// </summary>
		private GenericLineType m_borderLineType;

		/// <summary>
		/// @link IAttributeWidthByPixel
		/// </summary>
		private int m_width;

		// Can be called at any time to discard whatever the setters stored; the constructor relies
		// on it for the initial values, so changing a default here changes both.
		[LineNumberTableAttribute(new byte[] {159, 187, 103, 103, 107, 103})]
		public virtual void reset()
		{
			m_color = (IRgb)null;
			m_padding = -1;
			m_borderLineType = GenericLineType.PREDEFINED;
			m_width = -1;
		}

		[LineNumberTableAttribute(new byte[] {159, 179, 104, 102})]
		public AttributeBorderStyle() : base()
		{
			// Since reset is virtual, a subclass override runs here, before that subclass's own
			// constructor body.
			this.reset();
		}

		public virtual IRgb getColor()
		{
			return m_color;
		}

		public virtual void setColor(IRgb color)
		{
			// Stores the reference as given with no check, so null is accepted and matches the
			// reset state.
			m_color = color;
		}

		public virtual int getPadding()
		{
			return m_padding;
		}

		public virtual void setPadding(int padding)
		{
			m_padding = padding;
		}

		public virtual int getWidth()
		{
			return m_width;
		}

		public virtual void setWidth(int width)
		{
			m_width = width;
		}

		public virtual GenericLineType getBorderLineType()
		{
			return m_borderLineType;
		}

		public virtual void setBorderLineType(GenericLineType lineType)
		{
			m_borderLineType = lineType;
		}
	}
}
