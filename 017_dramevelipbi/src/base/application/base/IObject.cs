/*
 * Names an object with a name, an optional alternative name that hasAlternativeName guards, and a
 * text.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.@base
{
	public interface IObject
	{
		string getName();

		bool hasAlternativeName();

		string getAlternativeName();

		string getText();
	}
}
