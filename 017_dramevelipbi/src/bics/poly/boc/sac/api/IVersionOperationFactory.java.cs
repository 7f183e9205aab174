/*
 * Runs operations on one version: reading details, making a private copy, deleting, making public,
 * overwriting a public version, and starting, saving or discarding a public edit. Each method
 * returns an IVersionOperationResult. The undo-state call returns the subtype that adds
 * descriptions. Callers therefore read each outcome from the returned result object.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	using System.Runtime.CompilerServices;

	public interface IVersionOperationFactory
	{
		dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult getVersionDetails();

		dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult newPrivateCopy(string s, dramevel.ip.bi.bics.poly.boc.sac.api.SacCategory sc);

		dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult deleteVersion();

		dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult makePublic(string s, dramevel.ip.bi.bics.poly.boc.sac.api.SacCategory sc, bool b);

		dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult overwritePublicVersion(string s, bool b1, bool b2);

		dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult startPublicEdit();

		dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult savePublicEdit(bool b);

		dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult discardPublicEdit();

		dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResultWithUndoStateDescriptions getVersionUndoStateDescriptions();
	}

}
