using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.interpreter
{
	public interface IEcsNativeClassFactory
	{

		object createInstance(pritatix.lang.Class c, object[] oarr);
		pritatix.lang.Class getNativeClass(string s);
    }
}
