/*
 * Configures a bar graphic used as micro content: its size, bar size and text, text area width,
 * and bar colors and font styles chosen by an integer.
 */
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell
{
	using IAttributeFontColorByRgb = dramevel.ip.bi.@base.application.display.attributes.IAttributeFontColorByRgb;
	using IRgb = dramevel.ip.bi.@base.application.display.attributes.IRgb;


	/// <summary>
	/// Subcomponent: PIVOT
	/// </summary>

	public interface IPlusMinusGraphic : IMicroContent
	{
		public const int LEFT = 0;
		public const int RIGHT = 1;

		void setWidth(int i);

		int getWidth();

		void setHeight(int i);

		int getHeight();

		void setBarSize(float f);

		float getBarSize();

		void setBarText(string s);

		string getBarText();

		void setTextAreaWidth(int i);

		int getTextAreaWidth();

		/// <summary>
		/// The int argument selects which bar color is set; getBarColor reads it back with the same
		/// int.
		/// </summary>
		void setBarColor(int i, IRgb ir);

		IRgb getBarColor(int i);

		IAttributeFontColorByRgb getFontStyle(int i);

	}
}
