/*
 * Presentation metadata: the Presentation values offered, an int length for a given Presentation,
 * and compound and document-relevance flags.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdPresentationSupport
	{
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		global::java.util.List getPresentations();
		
		int getPresentationLength(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
		
		bool isCompound();
		
		bool isDocumentRelevant();
	}
}
