/*
 * Stores member variables and looks them up by name.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.interpreter
{
	public interface IEcsVariableSet
	{

		void setMemberVariable(IEcsVariable iev);
		IEcsVariable getMemberVariable(string s);
	}
}
