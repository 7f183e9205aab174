/*
 * Adds a list of undo-state description strings to a version operation result. The inherited
 * result, success flag and message are kept.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.api
{	
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Implements(new string[]{"dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult"})]
	public interface IVersionOperationResultWithUndoStateDescriptions : dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult
	{
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		java.util.List getUndoStateDescriptions();
	}

}
