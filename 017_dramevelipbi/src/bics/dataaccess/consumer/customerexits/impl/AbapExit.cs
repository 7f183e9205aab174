/*
 * Gives master-data exit extensions for info objects by calling the backend function
 * BICS_CONS_MD_EXIT_EXTEND through an RFC proxy, and keeps the results in a map keyed by info
 * object name. The constructor decides once whether the master-data exit type is supported; when
 * it is not, both lookup methods do nothing. getInfoObjectExtensions fetches one name per call,
 * while prepareForExtensionAccess gathers every uncached name into a single call and fills the
 * cache ahead of later lookups. destroy releases the cached extensions and drops the map, which
 * the lookups recreate on their next use.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.customerexits;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.service.session;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.customerexits;
namespace dramevel.ip.bi.bics.dataaccess.consumer.customerexits.impl
{
	/// <summary>
	/// Instances are neither shareable nor applicable, since isShareable and isApplicable both
	/// return false; each instance keeps its own cache and proxy.
	/// </summary>
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IMasterDataExit", "dramevel.ip.bi.base.application.service.IServiceBase" })]
	public class AbapExit : BaseService, IMasterDataExit
	{

		// Every backend function is created through this proxy; it is set once in the constructor
		// and also handed to each extension built here.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcProxy rfcProxy = null;


		// True only when supportedExitTypes contains the name of IMasterDataExit.SERVICE_TYPE;
		// while false, both lookup methods return before any backend call.
		private bool mdExitSupport = false;

		// Maps an info object name to its extension or to null; stays null until the first lookup
		// and becomes null again after destroy.
		private Map infoObjectExtensions = null;

		[LineNumberTable(new byte[] { 159, 175, 104, 103, 113, 118, 7, 232, 69 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AbapExit(IRfcProxy rfcProxy, string[] supportedExitTypes)
		{
			this.rfcProxy = rfcProxy;
			string[] array = supportedExitTypes;
			int count = array.Length;
			// Scans all entries without stopping at a match, so a duplicate entry just sets the
			// flag again; e.g. {"X", the master-data type name} leaves mdExitSupport true.
			for (int i = 0; i < count; i++)
			{
				string item = array[i];
				if (java.lang.String.instancehelper_equals(IMasterDataExit.SERVICE_TYPE.getName(), item))
				{
					mdExitSupport = true;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 189, 107, 130, 107, 139, 119, 139, 113,
			113, 102, 113, 135, 113, 108, 147, 147
		})]
		public virtual IInfoObjectExtension getInfoObjectExtensions(IInfoObject infoObject)
		{
			// Without master-data support no backend call is made and callers get null.
			if (!mdExitSupport)
			{
				return null;
			}
			if (infoObjectExtensions == null)
			{
				infoObjectExtensions = new HashMap();
			}
			// The lookup is by name, so two info objects with the same name share one extension.
			object extension = (IInfoObjectExtension)(object)infoObjectExtensions.get((object)infoObject.getName());
			if ((IInfoObjectExtension)extension == null)
			{
				// Sends a request holding a single row with just this info object's name.
				IRfcFunction rfcFunction = rfcProxy.createFunctionWithoutGracefulFailure("BICS_CONS_MD_EXIT_EXTEND");
				IRfcTable table = rfcFunction.getTablesParameters().getTable("I_T_INFO_OBJECT_NAMES");
				table.appendRow();
				((IRfcStructure)table).set("NAME", infoObject.getName());
				rfcFunction.execute();
				IRfcTable table2 = rfcFunction.getTablesParameters().getTable("E_T_PRESENTATIONS");
				// Any row at all in E_T_PRESENTATIONS creates an extension here, whereas
				// prepareForExtensionAccess requires a row whose INFO_OBJECT_NAME matches; the
				// whole result table is handed to the extension.
				if (((List)table2).size() > 0)
				{
					extension = new AbapExitInfoObjectExtension(rfcProxy, infoObject.getName(), table2);
				}
				// The name is stored even when no rows came back, with a null value.
				infoObjectExtensions.put((object)infoObject.getName(), extension);
			}
			object castSource = (IInfoObjectExtension)extension;
			// A null entry yields null; an entry of any other type raises
			// IncompatibleClassChangeError below.
			IInfoObjectExtension result = (IInfoObjectExtension)((castSource is IInfoObjectExtension) ? castSource : null);
			if (!(castSource is IInfoObjectExtension) && castSource != null)
			{
				throw new IncompatibleClassChangeError("dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension");
			}
			return result;
		}

		[Signature("(Lcom/sap/ip/bi/base/application/customerexits/IExitEnvironmentServices;Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;)V")]
		public virtual void initialization(IExitEnvironmentServices environmentServices, Map properties)
		{
		}

		public override bool isShareable()
		{
			return false;
		}

		[LineNumberTable(new byte[]
		{
			44, 107, 145, 101, 108, 102, 230, 61, 232, 70,
			107, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			// Only entries that are not null are destroyed; the cast holds because both methods
			// that fill the map store only AbapExitInfoObjectExtension instances or null.
			if (infoObjectExtensions != null)
			{
				Iterator iterator = infoObjectExtensions.values().iterator();
				while (iterator.hasNext())
				{
					AbapExitInfoObjectExtension abapExitInfoObjectExtension = (AbapExitInfoObjectExtension)iterator.next();
					if (abapExitInfoObjectExtension != null)
					{
						abapExitInfoObjectExtension.destroy();
					}
				}
				infoObjectExtensions.clear();
				// With the map set to null, the next lookup starts over with an empty cache.
				infoObjectExtensions = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			63, 118, 129, 107, 203, 98, 98, 167, 101,
			108, 120, 135, 102, 113, 145, 102, 102, 241, 53,
			232, 81, 102, 135, 114, 103, 101, 108, 120, 140,
			119, 149, 244, 56, 232, 76
		})]
		public virtual void prepareForExtensionAccess(Collection infoObjects)
		{
			// Missing support or an empty collection returns before any map or function is
			// created.
			if (!mdExitSupport || infoObjects.size() == 0)
			{
				return;
			}
			if (infoObjectExtensions == null)
			{
				infoObjectExtensions = new HashMap();
			}
			IRfcFunction rfcFunction = null;
			IRfcTable rfcTable = null;
			Iterator iterator = infoObjects.iterator();
			while (iterator.hasNext())
			{
				IInfoObject infoObject = (IInfoObject)iterator.next();
				IInfoObjectExtension infoObjectExtension = (IInfoObjectExtension)(object)infoObjectExtensions.get((object)infoObject.getName());
				if (infoObjectExtension == null)
				{
					// The function and its input table are created on the first uncached name, so
					// a fully cached collection triggers no backend call.
					if (rfcFunction == null)
					{
						rfcFunction = rfcProxy.createFunctionWithoutGracefulFailure("BICS_CONS_MD_EXIT_EXTEND");
						rfcTable = rfcFunction.getTablesParameters().getTable("I_T_INFO_OBJECT_NAMES");
					}
					if (rfcTable != null)
					{
						rfcTable.appendRow();
						((IRfcStructure)rfcTable).set("NAME", infoObject.getName());
					}
				}
			}
			// Example: for info objects A and B with A already cached, only B is sent; afterwards
			// B gets an extension if the result has a row with INFO_OBJECT_NAME B, and is
			// otherwise stored with null.
			if (rfcFunction != null)
			{
				rfcFunction.execute();
				IRfcTable table = rfcFunction.getTablesParameters().getTable("E_T_PRESENTATIONS");
				// A second pass over the same collection is needed because the first pass only
				// added request rows and did not record which names were sent.
				iterator = infoObjects.iterator();
				while (iterator.hasNext())
				{
					IInfoObject infoObject2 = (IInfoObject)iterator.next();
					object extension = (IInfoObjectExtension)(object)infoObjectExtensions.get((object)infoObject2.getName());
					if ((IInfoObjectExtension)extension == null)
					{
						if (table.getTableRowByFieldValue("INFO_OBJECT_NAME", infoObject2.getName()) != null)
						{
							extension = new AbapExitInfoObjectExtension(rfcProxy, infoObject2.getName(), table);
						}
						// Each matched name is given the whole result table, not only its own row.
						infoObjectExtensions.put((object)infoObject2.getName(), extension);
					}
				}
			}
		}

		public override bool isApplicable()
		{
			return false;
		}

		public override void initialization()
		{
		}

		[HideFromJava]
		IApplication IService.getApplication()
		{
			// Explicit interface implementation that answers IService.getApplication with the
			// BaseService result.
			return base.getApplication();
		}
	}
}
