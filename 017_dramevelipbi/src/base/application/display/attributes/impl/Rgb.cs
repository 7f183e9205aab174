/*
 * Holds a colour as three ints and converts it to and from the "#rrggbb" text. reset and
 * setByCssValue both go through setColor, while each one-part setter changes only its own field.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.display.attributes.impl
{
	/// <summary>
	/// A colour given by its red, green and blue parts, each 0 to 255; its CSS form is "#rrggbb".
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.base.application.display.attributes.IRgb" })]
	public class Rgb : java.lang.Object, IRgb
	{
		private int m_red;

		private int m_green;

		private int m_blue;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void ixp()
		{
		}

		public virtual void reset()
		{
			// Resetting gives black, the same state as a new instance, whose int fields start at
			// 0.
			setColor(0, 0, 0);
		}

		public virtual int getRed()
		{
			return m_red;
		}

		public virtual int getGreen()
		{
			return m_green;
		}

		public virtual int getBlue()
		{
			return m_blue;
		}

		public virtual void setColor(int red, int green, int blue)
		{
			m_red = red;
			m_green = green;
			m_blue = blue;
		}

		public virtual void setRed(int red)
		{
			m_red = red;
		}

		public virtual void setGreen(int green)
		{
			m_green = green;
		}

		public virtual void setBlue(int blue)
		{
			m_blue = blue;
		}

		public virtual string toCssFormat()
		{
			// Each part becomes two lowercase hex digits with a leading zero, so red 255, green 8
			// and blue 0 give "#ff0800".
			return "#" + m_red.ToString("x2") + m_green.ToString("x2") + m_blue.ToString("x2");
		}

		/// <summary>
		/// Reads a colour written as "#rrggbb".
		/// </summary>
		public virtual void setByCssValue(string cssValue)
		{
			// TrimStart drops every leading '#', so the rest must hold six hex digits. Base 16
			// parsing takes either case, so "#FF8000" gives 255, 128 and 0.
			string hex = cssValue.TrimStart('#');
			setColor(System.Convert.ToInt32(hex.Substring(0, 2), 16), System.Convert.ToInt32(hex.Substring(2, 2), 16), System.Convert.ToInt32(hex.Substring(4, 2), 16));
		}
	}
}
