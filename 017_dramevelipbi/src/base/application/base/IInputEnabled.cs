/*
 * Lets an object take string input: a capability check, a presence check, a read of the current
 * string, two setters that return a bool, and a separate validator for a candidate string.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.@base
{
	public interface IInputEnabled
	{
		bool supportsStringInput();

		bool hasInputString();

		string getInputString();

		bool setInputString(string s);

		/// <summary>
		/// Overload with an extra bool; both setters report their outcome as a bool.
		/// </summary>
		bool setInputString(string s, bool b);

		bool validateInputString(string s);
	}
}
