/*
 * Finds native Java classes by name and creates instances of them with arguments.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.interpreter
{
	public interface IEcsNativeClassFactory
	{

		object createInstance(java.lang.Class c, object[] oarr);
		java.lang.Class getNativeClass(string s);
    }
}
