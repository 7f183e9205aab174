/*
 * Reads one property as an object, all cached properties, or all properties with a bool switch.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.environment
{
	public interface IPropertiesProvider
	{
		object getProperty(string s);

		global::java.util.Properties getCachedProperties();

		global::java.util.Properties getAllProperties(bool b);
	}
}
