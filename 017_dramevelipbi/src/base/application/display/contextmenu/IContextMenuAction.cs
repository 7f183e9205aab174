/*
 * An IAction that also accepts an additional IParameterList through a setter.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.parameter;

namespace dramevel.ip.bi.@base.application.display.contextmenu
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.parameter.IAction"})]
	public interface IContextMenuAction : IAction
	{
		void setAdditionalParameterList(IParameterList ipl);
	}
}
