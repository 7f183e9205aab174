/*
 * A selector entry made of a literal string and a presentation, built on the shared member base.
 */
using dramevel.ip.bi.pioneer.core.models.shared;

namespace dramevel.ip.bi.pioneer.core.selector
{
	public interface ICrSelectorLiteralMember : ICrSelectorMemberBase
	{
		string Literal { get; set; }

		string ToString();
		
		CrPresentation Presentation { get; set; }
	}
}
