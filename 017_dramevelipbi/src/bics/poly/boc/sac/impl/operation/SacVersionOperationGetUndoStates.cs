/*
 * Requests the undo states of one version of a model with a GET call and turns the JSON reply into
 * a list of description strings. execute calls the inherited fetch, then reads the "undoStates"
 * array from the response payload. Any exception yields an unsuccessful result with an empty list,
 * so callers get a result object instead of an exception.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation {
    #region Imports

    using java.lang;
    using java.util;
    using dramevel.ip.bi.bics.http.api;
    using dramevel.ip.bi.bics.json.api;
    using dramevel.ip.bi.bics.poly.boc.sac.api;
    using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;

    #endregion

    public class SacVersionOperationGetUndoStates : AbstractSacOperation {
        private const string PURPOSE = "SAC_VERSION_GET_UNDO_STATES";

        public SacVersionOperationGetUndoStates(IHttpUrlModifier http, string model, string version) : base(http, model) {
            this.version = version;
        }

        protected internal string version { get; internal set; }

        protected internal override HttpMethod getMethod() {
            return HttpMethod.GET;
        }

        protected internal override string getPurpose() {
            return PURPOSE;
        }

        protected internal override string makeUrl() {
            // The model and version are each passed through encode twice before being placed in
            // the path, and the URL parameters from http are appended after a "?" prefix.
            return new StringBuilder("/").append(encode(encode(model))).append("/versions/").
                append(encode(encode(version))).append("/").append(dramevel.ip.bi.bics.poly.boc.sac.impl.version.VersionConstants.UNDO_STATES).append(http.newUrlParameters("?")).
                ToString();
        }

        protected internal override string makePayload() {
            // A GET request carries no body.
            return null;
        }

        private List newUndoStatesDescriptions(IHttpResponse response) {
            IJsonArray undoStates =
                SacConnectionJsonServiceFactory.newJsonObject(response.getPayload()).getJSONArray("undoStates");
            // The list keeps the order of the JSON array, so index i holds the description of
            // undoStates[i].
            List undoStatesDescriptions = new ArrayList(undoStates.length());
            for (int i = 0; i < undoStates.length(); i++) {
                IJsonObject undoState = undoStates.getJSONObject(i);
                undoStatesDescriptions.add(undoState.getString("description"));
            }

            return undoStatesDescriptions;
        }

        public virtual IVersionOperationResultWithUndoStateDescriptions execute() {
            try {
                return new VersionOperationResultWithUndoStateDescriptions(null, true, null,
                    newUndoStatesDescriptions(fetch()));
            } catch (Exception) {
                return new VersionOperationResultWithUndoStateDescriptions(null, false, null,
                    Collections.emptyList());
            }
        }

        /// <summary>
        /// Delegates to execute, so both entry points give the same result.
        /// </summary>
        public override object __nd6a42f9bd5d97a2945157804() {
            return execute();
        }
    }
}
