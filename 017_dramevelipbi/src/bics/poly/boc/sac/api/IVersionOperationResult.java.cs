/*
 * The outcome of a version operation: the resulting version, a success flag and an error message.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	using System.Runtime.CompilerServices;

	public interface IVersionOperationResult
	{
		dramevel.ip.bi.bics.poly.boc.sac.api.IVersion getResult();

		 bool wasSuccessful();

		string getErrorMessage();
	}

}
