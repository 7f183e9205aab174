/*
 * Extends IObject with an int id next to its name and text.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.@base
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.base.IObject"})]
	public interface IObjectExt : IObject
	{
		int getId();
	}
}
