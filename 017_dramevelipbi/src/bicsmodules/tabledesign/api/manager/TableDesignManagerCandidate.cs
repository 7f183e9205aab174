/*
 * A builder that collects a query view and optional pivot table settings through setters, then
 * creates a TableDesignManager from them in build. The setters can be called in any order and more
 * than once, and the last value set is the one used.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager
{
	[ImplementsAttribute(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager$ITableDesignManagerCandidate"
	})]
	public class TableDesignManagerCandidate : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager.ITableDesignManagerCandidate
	{
		// Required: build throws while this is null.
		internal global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView;

		// Optional: passed to the manager unchanged, even when null.
		internal global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings pivotTableSettings;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(8)]
		public TableDesignManagerCandidate()
		{
		}

		public virtual void setQueryView(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView)
		{
			this.queryView = queryView;
		}

		public virtual void setPivotTableSettings(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings pivotTableSettings)
		{
			this.pivotTableSettings = pivotTableSettings;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			167,
			107,
			139
		})]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager build()
		{
			// A missing query view fails with NullPointerException before any manager statics are
			// touched.
			if (this.queryView == null)
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.NullPointerException());
			}
			// Statics are initialized before the constructor runs, and this happens again on every
			// build call.
			global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager.initializeStatics();
			// Each call returns a new manager. The builder keeps its references, so it can build
			// again with the same or updated values.
			return new global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager(this.queryView, this.pivotTableSettings);
		}
	}
}
