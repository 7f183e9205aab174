using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application.display.mime
{
	public interface IMime
	{
		string getSrc();

		string getAlternativeSrc();

		string getAlternativeText();
	}
}
