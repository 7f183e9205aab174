/*
 * Implements IModuleManagerBase as a manager with no modules. Every query returns false, zero or
 * null. Every setter, notification and serialization call returns without doing anything. All
 * members are virtual, so a subclass can replace only the ones it needs.
 */
using System;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module;
using java;




using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.module.manager
{
	public class ModuleManagerBase : java.lang.Object, IModuleManagerBase
	{
		[LineNumberTable(10)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModuleManagerBase()
		{
		}

		/// <summary>
		/// Reports no modules, which matches the empty serialize, deserialize and setQueryView
		/// bodies below.
		/// </summary>
		public virtual bool hasModules()
		{
			return false;
		}

		public virtual void serialize(IDomWriter domWriter)
		{
		}

		public virtual void deserialize(IDomReader domReader)
		{
		}

		public virtual void setQueryView(IQueryView queryView)
		{
		}

		/// <summary>
		/// Returns 0 for any characteristic, including null, and for either value of after.
		/// </summary>
		public virtual int numberOfOperations(IQvCharacteristic characteristic, bool after)
		{
			return 0;
		}

		public virtual int numberOfOperations_Scaling(bool after)
		{
			// default(int) is 0, the same result as numberOfOperations above.
			return default(int);
		}

		public virtual int numberOfOperations_Empty(bool after)
		{
			return default(int);
		}

		public virtual void notifySettingsChanged()
		{
		}

		public virtual void notifyPlanningLineCountChanged()
		{
		}

		public virtual bool isTurboModeEnabled()
		{
			return false;
		}

		// The base manager holds no modules, so it has no table design manager.
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager getTableDesignManager()
		{
			return null;
		}

		/// <summary>
		/// Returns null for every id, null or empty included, because this manager keeps no virtual
		/// members.
		/// </summary>
		public virtual IQvCharacteristicMemberVirtual getVirtualMember(string id)
		{
			return null;
		}
	}
}
