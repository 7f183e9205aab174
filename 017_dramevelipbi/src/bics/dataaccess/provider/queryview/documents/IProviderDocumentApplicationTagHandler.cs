/*
 * Holds a current IProviderDocumentApplicationTag with a getter and setter, looks tags up by
 * string and lists all of them.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.documents
{
	public interface IProviderDocumentApplicationTagHandler
	{
		IProviderDocumentApplicationTag getProviderDocumentApplicationTag();
		
		void setProviderDocumentApplicationTag(IProviderDocumentApplicationTag ipdat);
		
		IProviderDocumentApplicationTag getProviderDocumentAppliactionTag(string s);
		
		/// <summary>
		/// Per the Signature attribute, list elements are IProviderDocumentApplicationTag.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/documents/IProviderDocumentApplicationTag;>;")]
		global::java.util.List getDocumentApplicationTags();
	}
}
