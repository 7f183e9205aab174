/*
 * A vertical alignment with a plain getter and a second getter that returns a normalized
 * GenericAlignment.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeVAlign
	{
		void setVAlign(GenericAlignment ga);

		GenericAlignment getVAlign();

		GenericAlignment getVAlignNormalized();
	}
}
