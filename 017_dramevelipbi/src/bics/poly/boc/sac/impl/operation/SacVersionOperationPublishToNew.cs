/*
 * Describes the request that publishes an existing version to a new one. It supplies the URL
 * segment, the purpose label and the JSON body that the base operation uses when execute runs. The
 * constructor rejects the ACTUALS category, and makePayload writes the optional fields only when
 * they carry a value.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation {

using global::System.Runtime.CompilerServices;

using global::IKVM.Attributes;

public class SacVersionOperationPublishToNew : AbstractSacVersionOperationWithPayload {

  private const string PUBLISH_TO_NEW = "publish-to-new";
  private const string PURPOSE = "SAC_VERSION_PUBLISH_TO_NEW";

  private readonly string description;

  private readonly global::dramevel.ip.bi.bics.poly.boc.sac.api.SacCategory category;

  private readonly bool filterOutReadOnlyFacts;

  /// <summary>
  /// description is stored before the category check, but an ACTUALS category still aborts
  /// construction with IllegalArgumentException, so no instance ever holds that category.
  /// </summary>
  [LineNumberTable(new byte[] { 159, 137, 163, 107, 104, 108, 144, 104, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
  public SacVersionOperationPublishToNew(global::dramevel.ip.bi.bics.poly.boc.sac.impl.conn.IHttpUrlModifier http, string model, string version, string description, global::dramevel.ip.bi.bics.poly.boc.sac.api.SacCategory category, bool filterOutReadOnlyFacts)
    : base(http, model, version)
  {
    this.description = description;
    if (category == global::dramevel.ip.bi.bics.poly.boc.sac.api.SacCategory.ACTUALS)
      throw global::java.lang.Throwable.__unmap((global::System.Exception) new global::java.lang.IllegalArgumentException("Category Actuals is not valid for this operation; public Actuals version already exists"));
    this.category = category;
    this.filterOutReadOnlyFacts = filterOutReadOnlyFacts;
  }

  protected internal override string getUrlSpecifier()
  {
    return PUBLISH_TO_NEW;
  }

  [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 181, 134, 114, 114, 123, 156, 107, 178 })]
  protected internal override string makePayload()
  {
    // The body always contains sourceVersionId, taken from the version given to the base class,
    // and description, even when description is null.
    global::dramevel.ip.bi.bics.json.api.IJsonObject payload = global::dramevel.ip.bi.bics.poly.boc.sac.impl.conn.SacConnectionJsonServiceFactory.newJsonObject();
    payload.put("sourceVersionId", this.version);
    payload.put("description", this.description);
    // Null and UNKNOWN categories are left out of the body; any other value is converted through
    // ModelCategory.from.
    if (this.category != null && this.category != global::dramevel.ip.bi.bics.poly.boc.sac.api.SacCategory.UNKNOWN)
      payload.put("category", global::dramevel.ip.bi.bics.poly.boc.sac.impl.types.ModelCategory.@from(this.category).ToString());
    // The flag is written only when true. With a null category and a false flag, the body holds
    // just sourceVersionId and description.
    if (this.filterOutReadOnlyFacts)
      payload.put("filterOutReadOnlyFacts", this.filterOutReadOnlyFacts);
    return ((global::java.lang.Object) payload).ToString();
  }

  protected internal override string getPurpose()
  {
    return PURPOSE;
  }

  /// <summary>
  /// Runs execute and returns its result unchanged.
  /// </summary>
  public override object __nd6a42f9bd5d97a2945157804()
  {
    return execute();
  }
}

}
