/*
 * Describes a design-time sort as a provider capability: its type, its direction, the attributes
 * involved, and the info object and presentation used for sorting. The direction can be changed on
 * its own. The sorted info object and its presentation are set together through
 * setSortByMembersPresentation. getPresentations lists the presentations available for a given
 * info object.
 */
using System;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.base.IProviderCapability"})]
	public interface IProviderDtSorting : IProviderCapability
	{
		Sorting.Type getType();

		Sorting.Direction getDirection();

		void setDirection(Sorting.Direction sd);

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttribute;>;")]
		List getAttributes();

        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObject<*>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		List getPresentations(IProviderDtInfoObject ipdio);

        // Sets the info object and its presentation in one call. getPresentations for the same
        // info object lists the presentations on offer.
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObject<*>;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;)V")]
		void setSortByMembersPresentation(IProviderDtInfoObject ipdio, Presentation p);

		Presentation getPresentation();

        [Signature("()Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObject<*>;")]
		IProviderDtInfoObject getInfoObject();
	}
}
