/*
 * Attaches an IAction as the click action and reads it back.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.parameter;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeOnClick
	{
		void setOnClick(IAction ia);

		IAction getOnClick();
	}
}
