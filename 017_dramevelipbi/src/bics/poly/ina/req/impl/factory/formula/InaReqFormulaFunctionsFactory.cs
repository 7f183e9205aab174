using System;
using System.ComponentModel;
using Enum = java.lang.Enum;
using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
using IInaRequestExtended = dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaRequestExtended;
using InaConventionsDataSource = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDataSource;
using InaConventionsDefinition = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition;
using InaReqFactoryCapabilities = dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactoryCapabilities;
using InaJsRequestType = dramevel.ip.bi.bics.poly.ina.req.impl.type.InaJsRequestType;
using InaReqJsonServiceFactory = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.formula
{
	
	/// <summary> Entry point to INA API.<br/>
	/// <br/>
	/// 
	/// @since Release 740 SPS 0
	/// @version 3
	/// </summary>
	public sealed class InaReqFormulaFunctionsFactory:Enum, IInaReqRootFactory
	{
		/// <summary>
		/// Single-constant enum used as a stateless singleton factory.
		/// </summary>
		public static InaReqFormulaFunctionsFactory INSTANCE
		{
			get
			{
				return InaReqFormulaFunctionsFactory.instance;
				
			}
			
		}
		internal static InaReqFormulaFunctionsFactory instance;
		
		private static InaReqFormulaFunctionsFactory[] constants;
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private InaReqFormulaFunctionsFactory(string name, int ordinal):base(name, ordinal)
		{
			GC.KeepAlive(this);
		}
		
		
		
		/// <summary> 
		/// </summary>
		/// <seealso cref="dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqRootFactory.newJson(dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaRequestExtended)">
		/// 
		/// </seealso>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IJsonObject newJson(IInaRequestExtended request)
		{
			// Result shape: { <request type key>: { Capabilities, definition, data source } }, the
			// outer key taken from the request's own type.
			IJsonObject resultJson = InaReqJsonServiceFactory.newJsonObject();
			
			InaJsRequestType jsRequestType = request.getRequestType();
			IJsonObject requestTypeJson = InaReqJsonServiceFactory.newJsonObject();
			requestTypeJson.put("Capabilities", InaReqFactoryCapabilities.INSTANCE.newJson(request.getCapabilities()));
			// Each call asks the request for a new query id, so building the JSON twice yields
			// different ids.
			requestTypeJson.put(InaConventionsDefinition.getInstance().getJsonName(), InaReqFormulaFunctionsFactoryDefinition.INSTANCE.newJson(request.newQueryId()));
			requestTypeJson.put(InaConventionsDataSource.getInstance().getJsonName(), newDataSourceJson());
			resultJson.put(jsRequestType.getKey(), requestTypeJson);
			
			return resultJson;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IJsonObject newDataSourceJson()
		{
			IJsonObject dataSourceJson = InaReqJsonServiceFactory.newJsonObject();
			dataSourceJson.put("PackageName", "");
			// The data source names a fixed object with an empty package instead of a real query,
			// so the request targets formula functions.
			dataSourceJson.put("ObjectName", "$$FormulaFunctions$$");
			return dataSourceJson;
		}

		/// <summary>Returns an array containing the constants of this enum type, in
		/// the order they're declared.  This method may be used to iterate
		/// over the constants as follows:
		/// <pre>for (InaReqFormulaFunctionsFactory c : InaReqFormulaFunctionsFactory.values())
		/// System.out.println(c);</pre>
		/// </summary>
		/// <returns> an array containing the constants of this enum type, in the order they're declared
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static InaReqFormulaFunctionsFactory[] values()
		{
			InaReqFormulaFunctionsFactory[] result;
			// Returns a copy so callers cannot change the shared constants array.
			InaReqFormulaFunctionsFactory[] values = InaReqFormulaFunctionsFactory.constants;
			result = new InaReqFormulaFunctionsFactory[values.Length];
			Array.Copy(values, 0, result, 0, values.Length);
			return result;
		}
		
		/// Returns the enum constant of this type with the specified name.
		/// The string must match <i>exactly</i> an identifier used to declare an
		/// enum constant in this type.  (Extraneous whitespace characters are 
		/// not permitted.)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static InaReqFormulaFunctionsFactory valueOf(System.String s)
		{
			// Throws if the name does not match a declared constant; "INSTANCE" is the only valid
			// name.
			return (InaReqFormulaFunctionsFactory) Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqFormulaFunctionsFactory).TypeHandle), s);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object newJson(object o)
		{
			// Untyped bridge for the interface; a non-IInaRequestExtended argument throws
			// InvalidCastException.
			return this.newJson((IInaRequestExtended) o);
		}
		static InaReqFormulaFunctionsFactory()
		{
			// The instance must exist before the constants array reads it through INSTANCE, or the
			// array would hold null.
			instance = new InaReqFormulaFunctionsFactory("INSTANCE", 0);
			constants = new InaReqFormulaFunctionsFactory[]{InaReqFormulaFunctionsFactory.INSTANCE};
		}
	}
}
