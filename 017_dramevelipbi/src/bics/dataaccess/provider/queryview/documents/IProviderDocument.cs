/*
 * A document with an Integer id, a type string and a list of Integer versions; its text comes back
 * as raw bytes, with or without an int argument.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.documents
{
	public interface IProviderDocument
	{
		java.lang.Integer getDocumentId();
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/Integer;>;")]
		global::java.util.List getVersions();
		
		byte[] getText(int i);
		
		string getDocumentType();
		
		byte[] getText();
	}
}
