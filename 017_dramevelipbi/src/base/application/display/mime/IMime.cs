/*
 * A source, an alternative source and an alternative text, all strings.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.mime
{
	public interface IMime
	{
		string getSrc();

		string getAlternativeSrc();

		string getAlternativeText();
	}
}
