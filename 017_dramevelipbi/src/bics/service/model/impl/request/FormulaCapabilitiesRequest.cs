/*
 * Builds an analytics request for the formula functions a server offers, and reads the answer. The
 * constructor reworks the query view's data source JSON once into a "$$FormulaFunctions$$" data
 * source. getRequestJson wraps that data source with capabilities and a definition that has one
 * dimension. getResponseJson posts the request and goes from the first grid's ROWS axis to its
 * first dimension. getAvailableFunctionNames then takes the values of that dimension's first
 * attribute.
 */
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using java.lang;
namespace dramevel.ip.bi.bics.service.model.impl.request
{
	public class FormulaCapabilitiesRequest : INARequest
	{
		private readonly IJsonObject dataSource;

		// Has no body; calling it runs this class's static initialization first.
		internal static void gdn()
		{
		}

		public FormulaCapabilitiesRequest(INAQvStructure structure)
			: base(structure.getQueryView().getConnection(), structure.getQueryView().getApplication())
		{
			dataSource = getDataSourceJson(structure.getQueryView().getDataSource().getJson());
		}
		public virtual IJsonArray getAvailableFunctionNames()
		{
			IJsonObject a = getResponseJson();
			// Relies on the first attribute being the FunctionName attribute requested in
			// getDimensionsArray, so its values are the function names.
			return a.getJSONArray("Attributes").getJSONObject(0).getJSONArray("Values");
		}
		internal virtual IJsonObject getDataSourceJson(IJsonObject a)
		{
			try
			{
				IJsonObject b = a;
				// The given object is edited directly: its name now targets the function catalog,
				// and the instance, package and type entries are removed.
				b.put("ObjectName", "$$FormulaFunctions$$");
				b.remove("InstanceId");
				b.remove("PackageName");
				b.remove("Type");
				return b;
			}
			catch (global::System.Exception i)
			{
				// Only Java-mapped exceptions are wrapped with a message; any other exception is
				// rethrown unchanged.
				Exception e = Throwable.__map(i, typeof(Exception), true) as Exception;
				if (e == null)
				{
					throw;
				}
				throw Throwable.__unmap(new BicsBaseRuntimeException("DataSource creation produced an exception", e));
			}
		}
		public override IJsonObject getResponseJson()
		{
			IJsonObject a = postRequest();
			// With no response, null is returned and nothing is parsed.
			if (a == null)
			{
				return null;
			}
			IJsonArray b = a.getJSONArray("Grids");
			IJsonArray c = b.getJSONObject(0).getJSONArray("Axes");
			// Picks the axis named ROWS, where getDimensionsArray placed the Function dimension.
			IJsonObject d = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.JSONUtil.getExistingJSONObjectWithEntry(c, "Name", "ROWS");
			IJsonObject e = d.getJSONArray("Dimensions").getJSONObject(0);
			return e;
		}
		private IJsonObject getDefinition()
		{
			IJsonObject a = JsonService.newJsonObject();
			a.put("Dimensions", getDimensionsArray());
			a.put("ResultSetFeatureRequest", getResultSetFeatureRequestJson());
			return a;
		}
		private IJsonArray getDimensionsArray()
		{
			IJsonArray a = JsonService.newJsonArray();
			IJsonObject b = JsonService.newJsonObject();
			b.put("Name", "Function");
			b.put("Axis", "Rows");
			IJsonArray c = JsonService.newJsonArray();
			IJsonObject d = JsonService.newJsonObject();
			d.put("Name", "FunctionName");
			c.put(d);
			b.put("Attributes", c);
			a.put(b);
			return a;
		}
		internal override INARequestType getType()
		{
			return INARequestType.FORMULACABABILITIES;
		}
		internal override IJsonObject getRequestJson()
		{
			IJsonObject a = JsonService.newJsonObject();
			IJsonObject b = JsonService.newJsonObject();
			b.put("DataSource", dataSource);
			b.put("Capabilities", getCapabilitiesJson());
			b.put("Definition", getDefinition());
			// The body goes under the analytics request type's key, not under this request's own
			// type.
			a.put(INARequestType.ANALYTICS.getValue(), b);
			a.put("Description", base.getClass().getSimpleName());
			return a;
		}
	}
}
