/*
 * A show-help flag plus a setter for an IAction; no getter returns the action.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.parameter;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeHelp
	{
		void setShowHelp(bool b);

		bool getShowHelp();

		void setHelpAction(IAction ia);
	}
}
