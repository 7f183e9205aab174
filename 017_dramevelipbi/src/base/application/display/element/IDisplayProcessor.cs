/*
 * Processes one display element for each call and returns a bool.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.element
{
	public interface IDisplayProcessor
	{
		bool process(IDisplayElement ide);
	}
}
