/*
 * Gives callers the grid manager and the table manager of an application through two getters that
 * take no arguments.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;


namespace dramevel.ip.bi.@base.application
{
	public interface IApplicationController
	{
		IApplicationGridManager getGridManager();

		IApplicationTableManager getTableManager();
	}
}
