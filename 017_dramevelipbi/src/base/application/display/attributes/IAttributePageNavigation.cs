/*
 * Defines a setting for how attribute pages are navigated, with exactly two fixed choices: scroll
 * bars or paginators.
 */
using java;
using java.lang;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributePageNavigation
	{
		void setPageNavigationMode(PageNavigationMode mode);

		PageNavigationMode getPageNavigationMode();

		/// <summary>
		/// Typesafe enumeration with a private constructor, so the two static instances are the
		/// only values; ToString gives the display name.
		/// </summary>
		public class PageNavigationMode : Object
		{
			public static PageNavigationMode SCROLLBARS { get; } = new PageNavigationMode("ScrollBars");
			public static PageNavigationMode PAGINATORS { get; } = new PageNavigationMode("Paginators");

			private readonly string m_name;

			private PageNavigationMode(string name)
			{
				m_name = name;
			}

			public override string ToString()
			{
				return m_name;
			}
		}
	}
}
