/*
 * Serves the BICS_CONS_GET_VIEW_DEF_J_PROXY function by building a query view and returning its
 * serialized definition; other function names are ignored. Rows of I_T_SERVICE_DESC_PROPERTIES
 * configure the query view's service description, and the view is then created. Its variables get
 * sample values if needed and allowed, and are submitted once valid. The view's state XML is
 * exported as UTF-8 bytes in E_DEFINITION, along with variable-input flags, and the view is then
 * released.
 */
using System;
using ikvm.@internal;


namespace dramevel.ip.bi.bics.persistence.views.impl
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.application.service.rfcproxy.IRfcServerFunctionListener" })]
	public class ViewDefinitionRFC : dramevel.ip.bi.@base.application.service.rfcproxy.@base.RfcFunctionModuleService, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcServerFunctionListener, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunctionListener, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 173, 118, 167, 108, 103, 102, 112, 109, 109, 145, 104, 133, 203, 231, 52, 236, 80, 104, 176, 103, 168, 127, 16, 104, 127, 3, 238, 69, 127, 16, 141, 117, 127, 25, 103, 191, 2, 108, 105, 115, 191, 1, 138 })]
		public virtual void handleRequestForBICS_CONS_GET_VIEW_DEF_J_PROXY(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function)
		{
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvServiceDescription serviceDescription = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvServiceDescription)dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.SERVICE_TYPE_QUERY_VIEW.createServiceDescription((dramevel.ip.bi.@base.service.session.ISessionBoundObject)getApplication());
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParameters = function.getTablesParameters();
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable propertiesData = tablesParameters.getTable("I_T_SERVICE_DESC_PROPERTIES");
			global::java.util.Map properties = serviceDescription.getPropertiesExt();
			propertiesData.firstRow();
			int i = 0;
			// The loop runs once per table row, counted by size, rather than relying on nextRow's
			// result. If a property name repeats, the later row overwrites the earlier one in the
			// map.
			int size = ((global::java.util.List)propertiesData).size();
			while (i < size)
			{
				string propertyName = propertiesData.getString("NAME");
				string propertyValue = propertiesData.getString("VALUE");
				// SYSTEM_ALIAS is set on the description directly instead of going into the
				// property map.
				if ("SYSTEM_ALIAS".Equals(propertyName))
				{
					serviceDescription.setSystemAlias(propertyValue);
				}
				else
				{
					properties.put((object)propertyName, (object)propertyValue);
				}
				propertiesData.nextRow();
				i++;
			}
			dramevel.ip.bi.@base.application.IApplicationBase application = getApplication();
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView)serviceDescription.createService((dramevel.ip.bi.@base.application.service.IServiceManagement)application, (object)this);
			// If no query view could be created, no exporting parameters are set.
			if (queryView != null)
			{
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportingParameters = function.getExportingParameters();
				if (queryView.hasVariables() && !queryView.getVariableProcessor().isSubmitted() && !queryView.getVariableProcessor().checkValues(true))
				{
					dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = function.getImportingParameters();
					// A missing I_APPLY_SAMPLE_VARIABLE_VALUES field counts as "apply". Sample
					// values are used only when the variables are unsubmitted and currently fail
					// the check.
					if (!importingParameters.hasField("I_APPLY_SAMPLE_VARIABLE_VALUES") || importingParameters.getBoolean("I_APPLY_SAMPLE_VARIABLE_VALUES"))
					{
						queryView.getVariableProcessor().applySampleValues(false);
					}
				}
				// Checked again because the sample values applied above may now make the variables
				// valid, in which case they are submitted.
				if (queryView.hasVariables() && !queryView.getVariableProcessor().isSubmitted() && queryView.getVariableProcessor().checkValues(true))
				{
					queryView.getVariableProcessor().submitVariables();
				}
				checked
				{
					try
					{
						byte[] definition = global::java.lang.String.instancehelper_getBytes(((dramevel.ip.bi.@base.service.xml.IStateSerializer)queryView).getStateXml(4L), "UTF-8");
						exportingParameters.set("E_DEFINITION", definition);
					}
					catch (global::java.io.UnsupportedEncodingException e)
					{
						global::java.lang.Throwable.__map(e, true);
						dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
						throw global::java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(ViewDefinitionRFC).TypeHandle), "ViewDefinitionRFC_0001", (global::java.lang.Exception)e));
					}
				}
				if (queryView.hasVariables())
				{
					dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor variableProcessor = queryView.getVariableProcessor();
					exportingParameters.set("E_HAS_INPUT_VARIABLES", variableProcessor.hasInputVariables());
					// True when the variable values still fail the check after the steps above.
					exportingParameters.set("E_REQUIRES_VARIABLE_INPUT", !variableProcessor.checkValues(true));
				}
				// Releases the query view with this object as owner, matching the owner passed to
				// createService.
				application.releaseService((dramevel.ip.bi.@base.application.service.IService)queryView, (object)this);
			}
		}

		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(22)]
		public ViewDefinitionRFC()
		{
		}

		

		// Dispatches on function name. Any name other than BICS_CONS_GET_VIEW_DEF_J_PROXY is
		// silently ignored, which replaces the base class's throwing behaviour.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 44, 103, 112, 135 })]
		public override void handleRequest(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function)
		{
			string functionName = function.getName();
			if ("BICS_CONS_GET_VIEW_DEF_J_PROXY".Equals(functionName))
			{
				handleRequestForBICS_CONS_GET_VIEW_DEF_J_PROXY(function);
			}
		}

		

		// Explicit IService implementation that casts the base application to IApplication.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			return (global::dramevel.ip.bi.@base.application.IApplication)base.getApplication();
		}
	}
}
