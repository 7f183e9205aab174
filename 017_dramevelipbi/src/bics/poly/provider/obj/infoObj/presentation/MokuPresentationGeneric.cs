/*
 * Presentation whose id is the name() of its MokuPresentationType, so equality and hashing of
 * these presentations follow that name.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using dramevel.ip.bi.bics.poly.provider.type;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation
{
	public class MokuPresentationGeneric : MokuPresentation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		                 {
		                 159, 150,
		                 109
		                 })]
		public MokuPresentationGeneric([In] MokuPresentationType type)
			: base(type.name(), type)
		{
		}
	}
}
