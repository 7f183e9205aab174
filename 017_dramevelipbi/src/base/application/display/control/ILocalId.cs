/*
 * An IUniqueId that also exposes a local id string next to its id.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.control
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.display.control.IUniqueId"})]
	public interface ILocalId : IUniqueId
	{
		string getLocalId();
	}
}
