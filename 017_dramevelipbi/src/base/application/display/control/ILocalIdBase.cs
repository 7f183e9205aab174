/*
 * Adds a setter for the local id that ILocalId only lets callers read.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.control
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.display.control.ILocalId"})]
	public interface ILocalIdBase : ILocalId, IUniqueId
	{
		void setLocalId(string s);
	}
}
