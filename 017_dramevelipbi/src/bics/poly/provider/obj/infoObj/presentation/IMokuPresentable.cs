/*
 * Declares how an object hands out its IMokuPresentation entries: one per MokuPresentationType
 * key, the whole list, or a list chosen by a request list, plus defaults for selection and member
 * sorting.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation
{
	public interface IMokuPresentable
	{
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getMokuPresentation(dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType mpt);
		java.util.List /*<? extends dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation>*/ getMokuPresentations();
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultSelectionPresentation();
		java.util.List /*<? extends dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation>*/ getMokuPresentationsForRequest(java.util.List l);
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultMemberSortingPresentation();
		/// <summary>
		/// Returns a type rather than a presentation; it can be passed to getMokuPresentation to
		/// obtain the matching entry.
		/// </summary>
		dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType getDefaultTextPresentationType();
	}
}
