/*
 * Exposes a single string id through one getter.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.control
{
	public interface IUniqueId
	{
		string getId();
	}
}
