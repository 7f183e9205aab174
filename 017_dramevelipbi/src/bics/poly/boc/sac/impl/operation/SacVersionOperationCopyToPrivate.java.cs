/*
 * Describes a version operation that copies a model version to a private version. It supplies the
 * URL segment, the request purpose and a JSON payload to the payload-carrying base operation. The
 * payload names the source version and the description, and it carries a category only when a
 * known one was given.
 */
using java;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;
using dramevel.ip.bi.bics.poly.boc.sac.impl.types;
using String = System.String;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation
{
    public class SacVersionOperationCopyToPrivate : AbstractSacVersionOperationWithPayload
    {
        private const string COPY_TO_PRIVATE = "copy-to-private";
        private const string PURPOSE = "SAC_VERSION_COPY_TO_PRIVATE";

        private readonly String description;

        private readonly SacCategory category;

        public SacVersionOperationCopyToPrivate(IHttpUrlModifier http, String model, String version, String description, SacCategory category)
            : base(http, model, version)
        {
            this.description = description;
            this.category = category;
        }

        protected internal override String getUrlSpecifier()
        {
            return COPY_TO_PRIVATE;
        }

        protected internal override String makePayload()
        {
            IJsonObject json = SacConnectionJsonServiceFactory.newJsonObject();
            json.put("sourceVersionId", version);
            json.put("description", description);
            // A null or UNKNOWN category is left out of the payload. Any other category is mapped
            // through ModelCategory.from, and its string form is written under the category key.
            if (this.category != null && this.category != SacCategory.UNKNOWN)
            {
                json.put("category", ModelCategory.from(this.category).ToString());
            }
            return json.ToString();
        }

        protected internal override String getPurpose()
        {
            return PURPOSE;
        }

        /// <summary>
        /// Delegates to the base execute() and returns its result unchanged.
        /// </summary>
        public override object __nd6a42f9bd5d97a2945157804()
        {
            return execute();
        }
    }
}
