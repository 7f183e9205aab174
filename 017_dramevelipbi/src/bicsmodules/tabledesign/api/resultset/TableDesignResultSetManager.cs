/*
 * Exposes result-set management for a TableDesignManager. Most members forward to the result-set
 * manager of the query view's base query view, which the constructor looks up once and keeps. The
 * getResultSet overloads work differently. Each first calls the matching overload on that kept
 * manager and discards its result. It then returns the no-argument getResultSet of the
 * table-design manager's current query view, cast to IRsResultSetManagerSimple. Any type, enforce
 * flag or row and column range therefore reaches only the kept manager, never the object whose
 * result is returned. getQueryView asks the table-design manager afresh on each call, while the
 * forwarding target stays fixed.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManager" })]
	public class TableDesignResultSetManager : global::java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManager, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple
	{
		// Source of the query view; it is read again on every getQueryView call, so it reflects
		// whatever query view the table-design manager currently holds.
		internal dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm;
		
		// Kept from construction and never reassigned. If the table-design manager later switches
		// query views, this still points to the base manager found at construction.
		internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManager manager;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)25)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView()
		{
			// Nothing is cached here, so every getResultSet overload, which calls this method,
			// works on the current query view.
			return tdm.getQueryView();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 161, 104, 103, 118 })]
		public TableDesignResultSetManager(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm) : base()
		{
			this.tdm = tdm;
			// The lookup runs only once, through query view, then base query view, then result-set
			// manager; a null at any step makes construction fail.
			manager = tdm.getQueryView().getBaseQueryView().getResultSetManager();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 171, 108 })]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet getResultSet()
		{
			((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)manager).getResultSet();
			// Only the query view's getResultSet is returned; the kept manager's result is
			// dropped. Both casts throw if the object does not implement
			// IRsResultSetManagerSimple.
			return ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)getQueryView()).getResultSet();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 176, 109 })]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet getResultSet(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType type)
		{
			((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)manager).getResultSet(type);
			// The requested type goes only to the kept manager's call above; the value returned
			// here comes from the no-argument getResultSet, with no type.
			return ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)getQueryView()).getResultSet();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 133, 163, 110 })]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet getResultSet(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType type, bool enforce)
		{
			((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)manager).getResultSet(type, enforce);
			// As in the single-argument overload, both type and enforce reach only the kept
			// manager, and the returned set comes from the query view's no-argument call.
			return ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)getQueryView()).getResultSet();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 186, 113 })]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet getResultSet(int columnFrom, int rowFrom, int columnTo, int rowTo)
		{
			((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)manager).getResultSet(columnFrom, rowFrom, columnTo, rowTo);
			// The column and row bounds are passed only to the kept manager; the query view's
			// no-argument result is returned whatever range was asked for.
			return ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)getQueryView()).getResultSet();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 191, 108 })]
		public virtual void removeClipping(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow clipping)
		{
			// All clipping operations go to the same kept manager, so a window made by
			// createClipping and passed to addClipping or removeClipping stays within that
			// manager.
			manager.removeClipping(clipping);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 3, 108 })]
		public virtual void addClipping(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow clipping)
		{
			manager.addClipping(clipping);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)57)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow createClipping()
		{
			return manager.createClipping();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)61)]
		public virtual int getClippingCount()
		{
			// Counts the clippings held by the kept manager. Together with getClipping(index),
			// this lets a caller walk them, with index rules left to that manager.
			return manager.getClippingCount();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 15, 107 })]
		public virtual void refreshData()
		{
			// Forwarded as is; whether a refresh is possible can be checked first through
			// supportsDataRefresh.
			manager.refreshData();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)69)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow getClipping(int index)
		{
			return manager.getClipping(index);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)73)]
		public virtual bool supportsResultSetAxisExtent()
		{
			return manager.supportsResultSetAxisExtent();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)77)]
		public virtual bool supportsDataRefresh()
		{
			return manager.supportsDataRefresh();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)81)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Axis;Ljava/lang/Integer;>;")]
		public virtual global::java.util.Map getResultSetAxesExtent()
		{
			// Per its signature, the map is keyed by Axis and holds Integer extents. It is
			// returned directly from the kept manager, so this class makes no copy of its own.
			return manager.getResultSetAxesExtent();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)85)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType getRequestedResultSetType()
		{
			// Called through the IRsResultSetManager type, whereas the setters below need the
			// IRsResultSetManagerSimple cast. Both reach the same kept object.
			return manager.getRequestedResultSetType();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)89)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType setRequestedResultSetType(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType resultSetType)
		{
			// The cast throws if the kept manager does not also implement
			// IRsResultSetManagerSimple; the returned type is whatever that manager reports.
			return ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)manager).setRequestedResultSetType(resultSetType);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)93)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType setRequestedResultSetType(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType resultSetType, bool enforce)
		{
			// Same path as the one-argument setter, with the enforce flag passed straight through.
			return ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)manager).setRequestedResultSetType(resultSetType, enforce);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)97)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType getActiveResultSetType()
		{
			// Reports the active type from the kept manager, which can differ from the requested
			// type returned by getRequestedResultSetType.
			return manager.getActiveResultSetType();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)101)]
		public virtual bool getResultSetAsynchron()
		{
			// This and the status queries that follow describe the kept base manager's state, not
			// the state of the table-design manager's current query view.
			return manager.getResultSetAsynchron();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)105)]
		public virtual bool hasResultSetPostProcessing()
		{
			return manager.hasResultSetPostProcessing();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)109)]
		public virtual bool isAsynchronResultSetAccessInProcess()
		{
			return manager.isAsynchronResultSetAccessInProcess();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)113)]
		public virtual bool isResultSetLoaded()
		{
			return manager.isResultSetLoaded();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)117)]
		public virtual bool hasInSyncResultSet()
		{
			return manager.hasInSyncResultSet();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)121)]
		public virtual int getResultSetSizeLimit()
		{
			// The size-limit getters and setResultSetSizeLimit all act on the one kept manager, so
			// this class keeps no limit of its own.
			return manager.getResultSetSizeLimit();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)125)]
		public virtual int getResultSetSizeLimitResolved()
		{
			return manager.getResultSetSizeLimitResolved();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 79, 108 })]
		public virtual void setResultSetSizeLimit(int limit)
		{
			// The limit is passed through without checks; any range handling against the default
			// and maximum values belongs to the kept manager.
			manager.setResultSetSizeLimit(limit);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)133)]
		public virtual int getResultSetSizeLimitDefault()
		{
			return manager.getResultSetSizeLimitDefault();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)137)]
		public virtual int getResultSetSizeLimitMaximum()
		{
			// Together with getResultSetSizeLimitDefault, this gives the bounds a caller can
			// consult before calling setResultSetSizeLimit.
			return manager.getResultSetSizeLimitMaximum();
		}
	}
}
