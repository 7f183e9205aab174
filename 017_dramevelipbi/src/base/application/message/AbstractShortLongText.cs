/*
 * Abstract base that declares a short text to also be a long text. It adds no members, so getText
 * and getId come from AbstractShortText.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.message
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.message.IShortText", "dramevel.ip.bi.base.application.message.ILongText" })]
	public abstract class AbstractShortLongText : AbstractShortText, ILongText, IShortText
	{
		[LineNumberTable(10)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractShortLongText()
		{
		}
	}
}
