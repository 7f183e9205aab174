/*
 * Extends VersionOperationResult with a list of undo state description strings and otherwise
 * behaves exactly like its base.
 */
using IKVM.Attributes;
using java;

using java.util;
using dramevel.ip.bi.bics.poly.boc.sac.api;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation
{
	[Implements(new string[]{"dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResultWithUndoStateDescriptions"})]
	public class VersionOperationResultWithUndoStateDescriptions : VersionOperationResult, IVersionOperationResultWithUndoStateDescriptions, IVersionOperationResult
	{
		// Holds the list reference passed to the constructor, not a copy, so later changes the
		// caller makes to that list show through getUndoStateDescriptions, and a null argument
		// comes back as null.
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List undoStateDescriptions;

		[Signature("(Lcom/sap/ip/bi/bics/poly/boc/sac/api/IVersion;ZLjava/lang/String;Ljava/util/List<Ljava/lang/String;>;)V")]
		public VersionOperationResultWithUndoStateDescriptions(IVersion version, bool wasSuccessful, string errorMessage, List undoStateDescriptions) : base(version, wasSuccessful, errorMessage)
		{
			this.undoStateDescriptions = undoStateDescriptions;
		}
		
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getUndoStateDescriptions()
		{
			return this.undoStateDescriptions;
		}
	}
}
