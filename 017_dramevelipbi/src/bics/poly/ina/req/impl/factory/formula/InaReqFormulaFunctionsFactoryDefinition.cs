using System;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.formula
{
	using InaConventionsDefinition = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition;
	using InaConventionsDimensions = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDimensions;
	using InaReqFactoryFeature = dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryFeature;
	using IInaReqTemplateObject = dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateObject;
	using IInaQueryId = dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaQueryId;
	using InaRequestAxis = dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestAxis;
	using InaRequestCapabilities = dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestCapabilities;
	using InaReqJsonServiceFactory = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory;
	using IJsonArray = dramevel.ip.bi.bics.json.api.IJsonArray;
	using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
	using Enum = java.lang.Enum;
	using System2 = java.lang.System2;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using GC = System.GC;
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;

	/// <summary>
	/// Factory for INA REQUEST "RESULTSET_FEATURES" template of FORMULA_FUNCTIONS. </summary>
	[SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/formula/InaReqFormulaFunctionsFactoryDefinition;>;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplateObject<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaQueryId;>;")]
	internal sealed class InaReqFormulaFunctionsFactoryDefinition : Enum, IInaReqTemplateObject
	{
		/// <summary>
		/// The only constant of this Java-style enum, so the template factory is a process-wide
		/// singleton with no per-instance state.
		/// </summary>
		public static readonly InaReqFormulaFunctionsFactoryDefinition INSTANCE = new InaReqFormulaFunctionsFactoryDefinition("INSTANCE", 0);

		private static readonly InaReqFormulaFunctionsFactoryDefinition[] allValues = new InaReqFormulaFunctionsFactoryDefinition[] {INSTANCE};

		/// <summary>
		/// Special version of JSON representation of INA dimensions. It is required since we want to declare
		/// "function name" as an attribute of "rows" axis, that is not valid for real cubes while we need this here because of binding
		/// This overwrites the common way of building INA dimensions in case it is obligatory that those must match filters.
		/// 
		/// Normally we do not want to declare "function name" as an attribute of "rows" axis, but in case we need it for binding
		/// we can overwrite this "rule" in case we POST an INA REQUEST that is totally independent from filters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonArray newDimensionsJson()
		{
			IJsonArray dimensions = InaReqJsonServiceFactory.newJsonArray();
			IJsonObject rows = InaReqJsonServiceFactory.newJsonObject();
			IJsonArray attributes = InaReqJsonServiceFactory.newJsonArray();

			// The rows dimension exposes FunctionName as its only attribute, so the result set
			// carries function names that a binding can read.
			attributes.put(InaReqJsonServiceFactory.newJsonObject().put("Name", "FunctionName"));
			rows.put("Attributes", attributes);

			// Declaring this attribute on the rows axis would not be valid for a real cube; the
			// request is independent of filters, so the usual rule is set aside here.
			rows.put("Axis", InaRequestAxis.ROWS.getKey());
			rows.put("Name", "Function");

			dimensions.put(rows);

			return dimensions;
		}

		/// <summary>
		/// Creates new JSON object for INA REQUEST preferences called "RESULTSET_FEATURES" template of FORMULA_FUNCTIONS. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IJsonObject newJson(IInaQueryId info)
		{
			IJsonObject request = InaReqJsonServiceFactory.newJsonObject();

			// Feature request first, with the predefined FORMULA_FUNCTIONS capabilities and no
			// further options, then the dimensions built by newDimensionsJson.
			request.put(InaConventionsDefinition.RESULT_SET_FEATURE_REQUEST.getJsonName(), InaReqFactoryFeature.INSTANCE.newJson(InaRequestCapabilities.FORMULA_FUNCTIONS.getPredefinedCapabilities(), null));
			// Uses the hand-built dimension array rather than the common builder, which would tie
			// dimensions to filters.
			request.put(InaConventionsDimensions.getInstance().getJsonName(), newDimensionsJson());

			return request;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object newJson(object o)
		{
			return newJson((IInaQueryId)o);
		}

		static InaReqFormulaFunctionsFactoryDefinition()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InaReqFormulaFunctionsFactoryDefinition[] values()
		{
			InaReqFormulaFunctionsFactoryDefinition[] source = allValues;
			// Returns a fresh copy so that callers cannot change the shared array of constants.
			InaReqFormulaFunctionsFactoryDefinition[] tmp = new InaReqFormulaFunctionsFactoryDefinition[source.Length];
			System2.arraycopy(source, 0, tmp, 0, source.Length);
			return tmp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InaReqFormulaFunctionsFactoryDefinition valueOf(string name)
		{
			return (InaReqFormulaFunctionsFactoryDefinition) Enum.valueOf(ikvm.runtime.ClassLiteral<InaReqFormulaFunctionsFactoryDefinition>.Value, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private InaReqFormulaFunctionsFactoryDefinition(string @string, int n) : base(@string, n)
		{
			GC.KeepAlive(this);
		}
	}
}
