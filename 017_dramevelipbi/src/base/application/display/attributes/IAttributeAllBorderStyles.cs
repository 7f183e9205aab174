/*
 * Four border styles, one for each edge (top, bottom, lead and trail), each with a getter, a
 * setter and a has method. The has method lets a caller check an edge before reading its style.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeAllBorderStyles
	{
		IAttributeBorderStyle getBorderStyleTop();

		void setBorderStyleTop(IAttributeBorderStyle iabs);

		bool hasBorderStyleTop();

		IAttributeBorderStyle getBorderStyleBottom();

		void setBorderStyleBottom(IAttributeBorderStyle iabs);

		bool hasBorderStyleBottom();

		IAttributeBorderStyle getBorderStyleLead();

		void setBorderStyleLead(IAttributeBorderStyle iabs);

		bool hasBorderStyleLead();

		IAttributeBorderStyle getBorderStyleTrail();

		void setBorderStyleTrail(IAttributeBorderStyle iabs);

		bool hasBorderStyleTrail();
	}
}
