/*
 * An integer hierarchy level with a getter and a setter.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeHierarchyLevel
	{
		int getHierarchyLevel();

		void setHierarchyLevel(int i);
	}
}
