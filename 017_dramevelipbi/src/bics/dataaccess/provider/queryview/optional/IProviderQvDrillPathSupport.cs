/*
 * Lists drill paths.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDrillPathSupport
	{
		/// <summary>
		/// Per the Signature wildcard, elements are IProviderQvDrillPath or a subtype.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/drillpath/IProviderQvDrillPath;>;")]
		global::java.util.List getDrillPaths();
	}
}
