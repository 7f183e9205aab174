/*
 * Fetches the versions of one model over HTTP GET with no body and returns them as Version objects
 * built from the reply's "versions" array. execute calls the inherited fetch, which relies on
 * makeUrl, getMethod and makePayload here. newVersionList then converts each array entry in order.
 */
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;
using dramevel.ip.bi.bics.poly.boc.sac.impl.version;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation {
	
	
	
	public class SacVersionOperationGetList : AbstractSacOperation {
		
		private const string PURPOSE = "SAC_VERSION_GET_LIST";

		public SacVersionOperationGetList(IHttpUrlModifier http, string model) : base(http, model) {
		}
		
		protected internal override string makeUrl() {
			SacVersionOperationGetList sacVersionOperationGetList = this;
			// The model is passed through encode twice before it goes into the path, which gives
			// "/<model>/versions". newUrlParameters then receives "?" because no query string
			// exists yet.
			StringBuilder stringBuilder = new StringBuilder("/").append(encode(encode(sacVersionOperationGetList.model))).append("/versions");
			StringBuilder stringBuilder1 = stringBuilder;
			return stringBuilder1.append(sacVersionOperationGetList.http.newUrlParameters("?")).ToString();
		}
		
		protected internal override HttpMethod getMethod() {
			return HttpMethod.GET;
		}
		
		protected internal override string makePayload() {
			return null;
		}
		
		protected internal override string getPurpose() {
			return PURPOSE;
		}
		
		public virtual List execute() {
			return newVersionList(fetch());
		}

		public override object __nd6a42f9bd5d97a2945157804() {
			return execute();
		}
		
		private List newVersionList(IHttpResponse response) {
			IJsonArray versions = null;
			versions = SacConnectionJsonServiceFactory.newJsonObject(response.getPayload()).getJSONArray("versions");
			List versionsInstance = (List)new ArrayList(versions.length());
			for (int i = 0; i < versions.length(); i++) {
				IJsonObject result = null;
				result = versions.getJSONObject(i);
				// Unlike the model list, this keeps every entry.
				versionsInstance.@add(Version.newInstance(result));
			}
			return versionsInstance;
		}
	}
}
