/*
 * Holds one IDisplayElement as content, so one element can be nested inside another.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.display.element;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeContent
	{
		IDisplayElement getContent();

		void setContent(IDisplayElement ide);
	}
}
