using IKVM.Attributes;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents.modell
{
	/// <summary>
	/// Provider document that holds text and adds nothing to the base.
	/// </summary>
	public class ProviderDocumentText : ProviderDocumentBase
	{
		[LineNumberTable(8), MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderDocumentText()
		{
		}
	}
}
