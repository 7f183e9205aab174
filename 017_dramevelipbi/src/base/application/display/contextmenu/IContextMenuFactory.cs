/*
 * Creates context menu actions in two ways: from an object and a string, or from an
 * ICommunicationProcessor and an object.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.command;

namespace dramevel.ip.bi.@base.application.display.contextmenu
{
	public interface IContextMenuFactory
	{
		IContextMenuAction createContextMenuAction(object o, string s);

		IContextMenuAction createContextMenuAction(ICommunicationProcessor icp, object o);
	}
}
