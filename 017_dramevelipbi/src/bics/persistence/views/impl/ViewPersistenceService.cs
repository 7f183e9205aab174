/*
 * Loads, stores and deletes named views on a backend system through three remote function calls.
 * Each call is built from the inherited RFC proxy, filled with importing parameters, executed, and
 * read back from its exporting parameters. Every save path goes through one private saveView that
 * takes the definition as bytes. The stream overload reads the stream into memory, the selector
 * overloads encode the selector's state XML as UTF-8, and the overloads without a visibility pass
 * ViewVisibility.PUBLIC. Service-description properties travel as NAME/VALUE rows, and
 * SYSTEM_ALIAS is handled apart from the other rows on both the save and the load path.
 */
using System;
using ikvm.runtime;
using java;
using java.io;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.persistence.views;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.service.session;
using String = java.lang.String;
using Object = java.lang.Object;
using StringBuilder = java.lang.StringBuilder;

namespace dramevel.ip.bi.bics.persistence.views.impl
{
	public class ViewPersistenceService : RfcService, IViewPersistenceService
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ViewPersistenceService()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IView getView(string viewName, OutputStream viewDefinition)
		{
			IRfcProxy rfcProxy = base.getRfcProxy();
			IRfcFunction iRfcFunction = rfcProxy.createFunctionWithoutGracefulFailure("BICS_CONS_GET_VIEW");
			IRfcStructure importingParameters = iRfcFunction.getImportingParameters();
			importingParameters.set("I_NAME", viewName);
			iRfcFunction.execute();
			IRfcStructure exportingParameters = iRfcFunction.getExportingParameters();
			// A missing view returns null before anything is written to viewDefinition, so the
			// caller's stream stays untouched in that case.
			if (exportingParameters.getBoolean("E_NOT_EXIST"))
			{
				return null;
			}
			// The raw definition bytes are copied into the caller's stream, and that same stream
			// is later handed to the returned View.
			byte[] bytes = exportingParameters.getBytes("E_DEFINITION");
			viewDefinition.write(bytes);
			string @string = exportingParameters.getString("E_TEXT");
			string string2 = exportingParameters.getString("E_VIEW_TYPE");
			ISelectorServiceDescriptionGeneric serviceDescription;
			// Only the exact string SELECTOR picks a selector description. Any other view type,
			// null included, falls back to a query-view description.
			if (String.instancehelper_equals("SELECTOR", string2))
			{
				serviceDescription = (ISelectorServiceDescriptionGeneric)ISelector.SERVICE_TYPE_SELECTOR2.createServiceDescription(base.getSessionAnchor());
			}
			else
			{
				serviceDescription = (ISelectorServiceDescriptionGeneric)IQueryView.SERVICE_TYPE_QUERY_VIEW.createServiceDescription(base.getSessionAnchor());
			}
			IRfcTable table = iRfcFunction.getTablesParameters().getTable("E_T_SERVICE_DESC_PROPERTIES");
			// firstRow and the do-while below need at least one row, so the loop runs only when
			// the table is not empty.
			if (((List)(object)table).size() > 0)
			{
				table.firstRow();
				Map propertiesExt = serviceDescription.getPropertiesExt();
				do
				{
					string string3 = ((IRfcStructure)(object)table).getString("NAME");
					string string4 = ((IRfcStructure)(object)table).getString("VALUE");
					// A SYSTEM_ALIAS row is set on the description directly. Every other row, such
					// as the QUERY row that saveView may write, lands in propertiesExt under its
					// own name, and a later duplicate NAME overwrites an earlier one.
					if (String.instancehelper_equals("SYSTEM_ALIAS", string3))
					{
						serviceDescription.setSystemAlias(string4);
					}
					else
					{
						propertiesExt.put(string3, string4);
					}
				}
				while (table.nextRow());
			}
			// When the stored rows carried no alias, the session's own system alias is filled in.
			// This matches saveView, which writes SYSTEM_ALIAS only when it differs from that
			// alias.
			if (serviceDescription.getSystemAlias() == null)
			{
				serviceDescription.setSystemAlias(base.getSystemDescription().getSystemAlias());
			}
			return (IView)new View(viewName, @string, serviceDescription, viewDefinition);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool saveView(string viewName, string viewDescription, bool overwrite, InputStream viewDefinition, ISelectorServiceDescriptionGeneric serviceDescription, ViewVisibility visibility)
		{
			bool overwriteExisting = overwrite;
			// The whole stream is collected in memory; the loop reads until read returns zero or
			// less.
			ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
			byte[] buffer = new byte[8192];
			int bytesRead;
			while ((bytesRead = viewDefinition.read(buffer)) > 0)
			{
				byteArrayOutputStream.write(buffer, 0, bytesRead);
			}
			byte[] array = byteArrayOutputStream.toByteArray();
			// The private overload returns the saved name or null, so true here means only that
			// the backend reported success.
			if (saveView(viewName, viewDescription, overwriteExisting, array, serviceDescription, visibility) != null)
			{
				return true;
			}
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool saveView(string viewName, string viewDescription, bool overwrite, ISelector selector, ViewVisibility visibility, bool saveVariableValues)
		{
			bool withVariableValues = saveVariableValues;
			bool overwrite2 = overwrite;
			// The two numeric flags passed to getStateXml differ only by the saveVariableValues
			// choice. True selects 4192, the same value that saveView(ISelector, ViewVisibility)
			// uses.
			string stateXml = ((!withVariableValues) ? selector.getStateXml(4704L) : selector.getStateXml(4192L));
			// The selector's own service description supplies both the view type and the property
			// rows for the save.
			if (saveView(viewName, viewDescription, overwrite2, String.instancehelper_getBytes(stateXml, "UTF-8"), (ISelectorServiceDescriptionGeneric)selector.getServiceDescription(), visibility) != null)
			{
				return true;
			}
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string saveView(string viewName, string viewDescription, bool overwrite, byte[] viewDefinition, ISelectorServiceDescriptionGeneric serviceDescription, ViewVisibility visibility)
		{
			bool overwriteExisting = overwrite;
			IRfcProxy rfcProxy = base.getRfcProxy();
			IRfcFunction iRfcFunction = rfcProxy.createFunctionWithoutGracefulFailure("BICS_CONS_SAVE_VIEW");
			IRfcStructure importingParameters = iRfcFunction.getImportingParameters();
			importingParameters.set("I_NAME", viewName);
			importingParameters.set("I_OVERWRITE", overwriteExisting);
			importingParameters.set("I_TEXT", viewDescription);
			importingParameters.set("I_DEFINITION", viewDefinition);
			importingParameters.set("I_VIEW_VISIBILITY", visibility.getName());
			// The view type follows the description's runtime type: an ISelectorServiceDescription
			// saves as SELECTOR and anything else as QUERY_VIEW. getView maps these strings back.
			if (serviceDescription is ISelectorServiceDescription)
			{
				importingParameters.set("I_VIEW_TYPE", "SELECTOR");
			}
			else
			{
				importingParameters.set("I_VIEW_TYPE", "QUERY_VIEW");
			}
			IRfcStructure tablesParameters = iRfcFunction.getTablesParameters();
			IRfcTable table = tablesParameters.getTable("I_T_SERVICE_DESC_PROPERTIES");
			Map propertiesExt = serviceDescription.getPropertiesExt();
			// One row per property is appended up front, then the rows are filled in the map
			// iterator's key order while the cursor steps forward from the first row. For example,
			// a map with two entries gives two rows.
			table.appendRows(propertiesExt.size());
			Iterator iterator = propertiesExt.keySet().iterator();
			table.firstRow();
			string text;
			while (iterator.hasNext())
			{
				text = ((Object)iterator.next()).ToString();
				((IRfcStructure)(object)table).set("NAME", text);
				((IRfcStructure)(object)table).set("VALUE", (string)(object)propertiesExt.get(text));
				table.nextRow();
			}
			// An INFO_PROVIDER property adds one extra row named QUERY, whose value is !!A
			// followed by the provider in English-locale upper case. For example, INFO_PROVIDER =
			// sales gives QUERY = !!ASALES.
			if (propertiesExt.get("INFO_PROVIDER") != null)
			{
				table.appendRow();
				((IRfcStructure)(object)table).set("NAME", "QUERY");
				text = String.instancehelper_toUpperCase((string)(object)propertiesExt.get("INFO_PROVIDER"), Locale.ENGLISH);
				((IRfcStructure)(object)table).set("VALUE", new StringBuilder("!!A").append(text).ToString());
			}
			text = null;
			// text holds the description's alias only when that alias is set and differs from the
			// session's system alias. Otherwise text stays null.
			if (serviceDescription.getSystemAlias() != null && !String.instancehelper_equals(serviceDescription.getSystemAlias(), base.getSystemDescription().getSystemAlias()))
			{
				text = serviceDescription.getSystemAlias();
			}
			// The SYSTEM_ALIAS row is added only when that alias is non-empty and the
			// application's master alias is known and different. For example, description alias B,
			// session alias A and master alias C give SYSTEM_ALIAS = B. With master alias B or
			// null, no row is written.
			if (text != null && String.instancehelper_length(text) > 0 && base.getApplication().getMasterSystemAlias() != null && !String.instancehelper_equals(base.getApplication().getMasterSystemAlias(), text))
			{
				table.appendRow();
				table.lastRow();
				((IRfcStructure)(object)table).set("NAME", "SYSTEM_ALIAS");
				((IRfcStructure)(object)table).set("VALUE", text);
			}
			iRfcFunction.execute();
			IRfcStructure exportingParameters = iRfcFunction.getExportingParameters();
			if (exportingParameters.getBoolean("E_SUCCESSFULL"))
			{
				// The name the backend reports is passed through unchanged, and
				// saveView(ISelector, ViewVisibility) returns it to its caller.
				return exportingParameters.getString("E_NAME");
			}
			return null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IView getView(string viewName)
		{
			// The definition bytes are buffered in a new in-memory stream, which then becomes part
			// of the returned View.
			return getView(viewName, (OutputStream)new ByteArrayOutputStream());
		}

		public override bool isShareable()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool saveView(string viewName, string viewDescription, bool overwrite, InputStream viewDefinition, ISelectorServiceDescriptionGeneric serviceDescription)
		{
			bool overwrite2 = overwrite;
			// Without an explicit visibility, the view is saved as ViewVisibility.PUBLIC.
			return saveView(viewName, viewDescription, overwrite2, viewDefinition, serviceDescription, ViewVisibility.PUBLIC);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool saveView(string viewName, string viewDescription, bool overwrite, ISelector selector, bool saveVariableValues)
		{
			bool withVariableValues = saveVariableValues;
			bool overwrite2 = overwrite;
			// Forwards with ViewVisibility.PUBLIC, so the flag choice in the six-argument selector
			// overload still applies.
			return saveView(viewName, viewDescription, overwrite2, selector, ViewVisibility.PUBLIC, withVariableValues);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string saveView(ISelector selector, ViewVisibility visibility)
		{
			// Always uses flag 4192 with overwrite set, and passes empty strings for the name and
			// text. The result is the backend's E_NAME or null, not a bool.
			string stateXml = selector.getStateXml(4192L);
			return saveView("", "", true, String.instancehelper_getBytes(stateXml, "UTF-8"), (ISelectorServiceDescriptionGeneric)selector.getServiceDescription(), visibility);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool deleteView(string viewName, ViewVisibility viewVisibility)
		{
			// Runs BICS_CONS_DELETE_VIEW and returns the backend's E_SUCCESS flag directly.
			IRfcProxy rfcProxy = base.getRfcProxy();
			IRfcFunction iRfcFunction = rfcProxy.createFunctionWithoutGracefulFailure("BICS_CONS_DELETE_VIEW");
			IRfcStructure importingParameters = iRfcFunction.getImportingParameters();
			importingParameters.set("I_NAME", viewName);
			importingParameters.set("I_VIEW_VISIBILITY", viewVisibility != null);
			iRfcFunction.execute();
			IRfcStructure exportingParameters = iRfcFunction.getExportingParameters();
			return exportingParameters.getBoolean("E_SUCCESS");
		}
	}
}
