/*
 * Runs script code. It keeps a context that can be cleared and uses a settable native class
 * factory. It runs static code either whole or step by step through IEcsStepState, creates script
 * objects, and calls static or object methods by name with object arguments.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.interpreter
{
	public interface IEcsInterpreter
	{

		IEcsContext getContext();
		void clearContext();
		void setObjectFactory(IEcsNativeClassFactory iencf);
		IEcsNativeClassFactory getObjectFactory();
		void runStaticCode();
		bool existsStaticMethod(string s, object[] oarr);
		object runStaticScriptMethod(string s, object[] oarr);
		IEcsObject createScriptObject(IEcsClass iec, object[] oarr);
		object runScriptMethod(IEcsObject ieo, string s, object[] oarr);
		IEcsStepState stepOverStaticCode(IEcsStepState iess);
	}
}
