/*
 * A registry of script classes by name that also creates instances of them.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.interpreter
{
	public interface IEcsScriptClassFactory
	{

		bool exists(string s);
		void put(IEcsClass iec);
		IEcsClass getScriptClass(string s);
		IEcsObject createInstance(IEcsClass iec, object[] oarr);
	}
}
