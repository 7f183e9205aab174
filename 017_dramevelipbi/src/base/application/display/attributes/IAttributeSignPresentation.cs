/*
 * Gets and sets the sign presentation as a SignPresentation value; the setter returns a bool.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeSignPresentation
	{
		SignPresentation getSignPresentation();

		bool setSignPresentation(SignPresentation sp);
	}
}
