/*
 * A named metadata item that also holds child parameters, exposed as references or as reference
 * names; hasChildParameters tests whether there are any.
 */
using java.io;
using IKVM.Attributes;

using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.web.metadata.definition;

namespace dramevel.ip.bi.metadata
{

	[Implements(new[] { "dramevel.ip.bi.metadata.IMdItem" })]
	public interface IMdContainer : IMdItem, IMdName
	{

		bool hasChildParameters();
		IMdParameterReference[] getChildParameterReferences();
		string[] getChildParameterReferenceNames();
	}
}
