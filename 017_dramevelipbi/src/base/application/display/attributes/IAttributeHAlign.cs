/*
 * A horizontal alignment with a plain getter and a second getter that returns a normalized
 * GenericAlignment.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeHAlign
	{
		void setHAlign(GenericAlignment ga);

		GenericAlignment getHAlign();

		GenericAlignment getHAlignNormalized();
	}
}
