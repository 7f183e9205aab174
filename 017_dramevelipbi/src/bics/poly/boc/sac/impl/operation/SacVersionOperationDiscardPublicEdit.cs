/*
 * Discards the public edit of one model version. execute() calls the inherited fetch() and reports
 * only success or failure; the overrides here supply the URL segment, the purpose tag and a JSON
 * body naming the version. Any exception from fetch() is caught, so execute() itself does not
 * throw for a failed request.
 */
using System;
using System.ComponentModel;
using dramevel.ip.bi.bics.json.api;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation
{


	using IHttpUrlModifier = dramevel.ip.bi.bics.poly.boc.sac.impl.conn.IHttpUrlModifier;
	using IVersionOperationResult = dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult;
	using SacConnectionJsonServiceFactory = dramevel.ip.bi.bics.poly.boc.sac.impl.conn.SacConnectionJsonServiceFactory;


	/// <summary>
	/// Perform the 'discard public edit' operation on a SAC model version.
	/// </summary>
	public class SacVersionOperationDiscardPublicEdit : AbstractSacVersionOperationWithPayload
	{

	  private const string DISCARD_PUBLIC_EDIT = "discard-public-edit";

	  private const string PURPOSE = "SAC_VERSION_DISCARD_PUBLIC_EDIT";

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public SacVersionOperationDiscardPublicEdit(IHttpUrlModifier http, string model, string version) : base(http, model, version)
	  {
	  }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  public override IVersionOperationResult execute()
	  {
		try
		{
		  fetch();
		  // Success is reported with true as the second argument and null in the other two
		  // positions.
		  return new VersionOperationResult(null, true, null);
		}
		catch (Exception)
		{
		  // Exceptions of every type end up here, and the exception is dropped, so callers learn
		  // only that the operation failed, not why.
		  return new VersionOperationResult(null, false, null);
		}
	  }

	  /// <summary>
	  /// Returns the constant path segment that this override supplies for the discard operation.
	  /// </summary>
	  protected internal override string getUrlSpecifier()
	  {
		return DISCARD_PUBLIC_EDIT;
	  }

	  [MethodImpl(MethodImplOptions.NoInlining)]
	  protected internal override string makePayload()
	  {
		System.String version = this.version;

		// Builds a JSON object with the single key versionId, holding the version given to the
		// constructor, and returns its string form as the request body.
		IJsonObject jsonObject = SacConnectionJsonServiceFactory.newJsonObject();
		jsonObject.put("versionId", version);
		return jsonObject.ToString();
	  }

	  protected internal override string getPurpose()
	  {
		  return PURPOSE;
	  }

	  /// <summary>
	  /// Hidden from editor completion, and returns exactly what execute() returns.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
	  public override object __nd6a42f9bd5d97a2945157804()
	  {
		return execute();
	  }
	}
}
