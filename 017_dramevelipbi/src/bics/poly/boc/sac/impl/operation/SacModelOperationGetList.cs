/*
 * Fetches the model list over HTTP GET with no body and turns the JSON reply into ModelMetadata
 * objects, leaving some models out. execute calls the inherited fetch, which uses the URL, method
 * and payload this class supplies. newModelMetadataList then reads the "models" array and keeps
 * each entry that passes the filter.
 */
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;
using dramevel.ip.bi.bics.poly.boc.sac.impl.model;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation {
	
	
	
	public class SacModelOperationGetList : AbstractSacOperation {
		
		private const string PURPOSE = "SAC_MODEL_GET_LIST";

		/// <summary>
		/// The base receives a null model, and makeUrl here reads only http.
		/// </summary>
		public SacModelOperationGetList(IHttpUrlModifier http) : base(http, (string)null) {
		}
		
		public virtual List execute() {
			return newModelMetadataList(fetch());
		}

		public override object __nd6a42f9bd5d97a2945157804() {
			return execute();
		}
		
		private List newModelMetadataList(IHttpResponse response) {
			IJsonArray result = null;
			var payload = response.getPayload();
			result = SacConnectionJsonServiceFactory.newJsonObject(payload).getJSONArray("models");
			// This list is sized to the whole array, though filtering may leave fewer entries in
			// it.
			List modelsMetadataList = (List) new ArrayList(result.length());
			for (int i = 0; i < result.length(); i++) {
				IJsonObject modelMetadata = null;
				modelMetadata = result.getJSONObject(i);
				ModelMetadata dataset = ModelMetadata.newInstance(modelMetadata);
				// A model is dropped when its supported features include REMOTE or
				// USER_DEFINED_MEASURES, or when its data source type equals VIEW; any one of the
				// three is enough.
				bool shouldBeFilteredOut = dataset.getSupportedFeatures().contains((object)SacFeature.REMOTE) || dataset.getSupportedFeatures().contains((object)SacFeature.USER_DEFINED_MEASURES) || dataset.getDataSource().getType().Equals((object)SacType.VIEW);
				if (!shouldBeFilteredOut) {
					modelsMetadataList.@add((object)dataset);
				}
			}
			return modelsMetadataList;
		}
		
		private string newIncludeDetails() {
			return "include=id,name,description,dataSource,supportedFeatures";
		}
		
		protected internal override HttpMethod getMethod() {
			return HttpMethod.GET;
		}
		
		protected internal override string makePayload() {
			return null;
		}
		
		protected internal override string makeUrl() {
			SacModelOperationGetList sacModelOperationGetList = this;
			StringBuilder stringbuilder = new StringBuilder("?");
			// The URL starts with "?include=id,name,description,dataSource,supportedFeatures" and
			// then adds newUrlParameters("&"). "&" is passed here because the query string is
			// already open, while the version list passes "?" after a bare path.
			return stringbuilder.append(sacModelOperationGetList.newIncludeDetails()).append(sacModelOperationGetList.http.newUrlParameters("&")).ToString();
		}
		
		protected internal override string getPurpose() {
			return PURPOSE;
		}
	}
}
