/*
 * Holds the optional modules for one query view; at present the only module is a table design
 * manager. That manager is created lazily from the object factory's "BICS" group under the key
 * "TABLE_DESIGN", and only when that key is configured. setQueryView must be called once before
 * getTableDesignManager or any numberOfOperations method. moduleSet holds the registered modules
 * that serialize writes, and deserialize clears it and registers modules again from the XML. The
 * notification and query methods act only when a manager exists, and otherwise do nothing or
 * return false or null.
 */
using java;
using java.lang;
using java.util;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.bicsmodules.modulemanager
{
	public class ModuleManager : Object, IModuleManager, IModuleManagerBase
	{
		private TableDesignManager tableDesignManager;

		/// <summary>
		/// Modules here are written by serialize; because this is a hash set, registering the same
		/// manager twice keeps a single entry.
		/// </summary>
		private Set moduleSet;

		private IQueryView queryView;

		/// <summary>
		/// The argument must be the concrete TableDesignManager type because of this cast; it is
		/// also registered for serialization.
		/// </summary>
		private void setTableDesignManager(ITableDesignManager tableDesignManager)
		{
			this.tableDesignManager = (TableDesignManager)(object)tableDesignManager;
			moduleSet.add((object)this.tableDesignManager);
		}

		private void reset()
		{
			// Only the set is cleared, and the tableDesignManager field keeps its value.
			moduleSet.clear();
		}

		public virtual ITableDesignManager getTableDesignManager()
		{
			if (queryView == null)
			{
				throw new IllegalArgumentException("QueryView not set - use setQueryView()");
			}
			// When the key is not configured, the field stays null and null is returned, so each
			// later call checks the configuration again.
			if ((object)tableDesignManager == null)
			{
				IObjectFactory instance = ObjectFactoryService.getInstance();
				IParameterList group = instance.getGroup("BICS");
				string key = "TABLE_DESIGN";
				if (group.exists(key))
				{
					string className = instance.getClassName("BICS", key);
					Class c = instance.getClass(className);
					ISessionAnchor sessionAnchor = queryView.getSessionAnchor();
					// The candidate is created in the view's session anchor and receives the view
					// before build is called.
					ITableDesignManager.ITableDesignManagerCandidate candidate = (ITableDesignManager.ITableDesignManagerCandidate)instance.instantiateObject(sessionAnchor, c);
					candidate.setQueryView(queryView);
					setTableDesignManager(candidate.build());
				}
			}
			return tableDesignManager;
		}

		public ModuleManager()
		{
			tableDesignManager = null;
			moduleSet = new HashSet();
		}

		public virtual void setQueryView(IQueryView queryView)
		{
			// The view can be set only once; passing null leaves it unset, so a later call is
			// still accepted.
			if (this.queryView != null)
			{
				throw new UnsupportedOperationException("QueryView is already set");
			}
			this.queryView = queryView;
		}

		public virtual void notifySettingsChanged()
		{
			if ((object)tableDesignManager != null)
			{
				tableDesignManager.getQueryView().notifyPivotTableSettingsChanged();
			}
		}

		public virtual bool isTableDesignEnabled()
		{
			// Without a manager this returns false, and it does not create one.
			return (object)tableDesignManager != null && tableDesignManager.getQueryView().isTableDesignEnabled();
		}

		public virtual void serialize(IDomWriter domWriter)
		{
			Iterator iterator = moduleSet.iterator();
			while (iterator.hasNext())
			{
				IModule module = (IModule)iterator.next();
				// Null entries and modules that need no serialization are skipped; each module
				// that is written gets its own node named by its XML tag.
				if (module != null && module.isSerializationNeeded())
				{
					domWriter.addNode(module.getXMLTag());
					module.serialize(domWriter);
					domWriter.nodeCompleted();
				}
			}
		}

		public virtual void deserialize(IDomReader domReader)
		{
			// Clearing first means that only modules found in this XML are serialized afterwards.
			reset();
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					// Child nodes with any other name are passed over.
					if (String.instancehelper_equals(domReader.getName(), (object)"TABLE_DESIGN"))
					{
						// This may create the manager, so the query view must already be set or an
						// exception is thrown.
						ITableDesignManager tableDesignManager = getTableDesignManager();
						if (tableDesignManager != null)
						{
							tableDesignManager.setStateXml(domReader);
							setTableDesignManager(tableDesignManager);
						}
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			else if ((object)this.tableDesignManager != null)
			{
				tableDesignManager.setStateXml(domReader);
				setTableDesignManager(tableDesignManager);
			}
		}

		public virtual bool hasModules()
		{
			if (moduleSet.isEmpty())
			{
				return false;
			}
			return true;
		}

		public virtual int numberOfOperations(IQvCharacteristic characteristic, bool after)
		{
			// The flag chooses the AFTER list over the BEFORE list; the result is the number of
			// operations tied to the characteristic on that side.
			int placeAfter = (after ? 1 : 0);
			List list;
			int count;
			if (placeAfter != 0)
			{
				list = getTableDesignManager().getOperations().getAssociatedOperations(characteristic, TdPosition.AFTER);
				count = list.size();
			}
			else
			{
				list = getTableDesignManager().getOperations().getAssociatedOperations(characteristic, TdPosition.BEFORE);
				count = list.size();
			}
			return count;
		}

		public virtual int numberOfOperations_Scaling(bool after)
		{
			int placeAfter = (after ? 1 : 0);
			List list;
			int count;
			if (placeAfter != 0)
			{
				// This counts the operations placed after or before the scaling-factor line rather
				// than a characteristic.
				list = getTableDesignManager().getOperations().getAssociatedOperations(TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR, TdPosition.AFTER);
				count = list.size();
			}
			else
			{
				list = getTableDesignManager().getOperations().getAssociatedOperations(TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR, TdPosition.BEFORE);
				count = list.size();
			}
			return count;
		}

		public virtual int numberOfOperations_Empty(bool after)
		{
			int placeAfter = (after ? 1 : 0);
			List list;
			int count;
			if (placeAfter != 0)
			{
				// This counts the operations placed after or before the empty-characteristic line.
				list = getTableDesignManager().getOperations().getAssociatedOperations(TdLineAddressType.CHARACTERISTIC_EMPTY, TdPosition.AFTER);
				count = list.size();
			}
			else
			{
				list = getTableDesignManager().getOperations().getAssociatedOperations(TdLineAddressType.CHARACTERISTIC_EMPTY, TdPosition.BEFORE);
				count = list.size();
			}
			return count;
		}

		public virtual void notifyPlanningLineCountChanged()
		{
			if ((object)tableDesignManager != null)
			{
				// Without a manager, the change is not passed on.
				tableDesignManager.getQueryView().getTdResultSet().notifyDataEntryChange();
			}
		}

		public virtual bool isTurboModeEnabled()
		{
			// This always returns false.
			return false;
		}

		public virtual IQvCharacteristicMemberVirtual getVirtualMember(string id)
		{
			if ((object)tableDesignManager != null)
			{
				// Virtual members are looked up by operation id through the manager's address
				// manager; without a manager the result is null.
				return tableDesignManager.getAddressManager().getQvCharacteristicMemberByOperationId(id);
			}
			return null;
		}
	}
}
