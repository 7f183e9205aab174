/*
 * Looks up hierarchy metadata by one string, by two strings plus a date, or lists all hierarchies.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdHierarchySupport
	{
		IProviderMdHierarchy getMdHierarchy(string s);
		
		IProviderMdHierarchy getMdHierarchy(string s1, string s2, global::java.util.Date d);
		
		/// <summary>
		/// The wildcard in the Signature attribute means the list holds IProviderMdHierarchy or a
		/// subtype.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderMdHierarchy;>;")]
		global::java.util.List getMdHierarchies();
	}
}
