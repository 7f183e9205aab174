/*
 * Builds the consumer-side result set for a blended query view and reports which blending sources
 * give duplicate measures. createResultsetBlended has the object factory create an instance bound
 * to the manager's session. It then runs setupResultSetBlended, which hands the blended provider
 * view to the inherited ResultSet setup. getSourcesWithDuplicateMeasures depends on that setup
 * having run, because it reads the inherited provider query view and the consumer query view. It
 * maps the provider's list of sources to the consumer's blending sources by name. The explicit
 * interface members forward to the inherited public members, so calls through any interface behave
 * the same as calls on the class.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using java.lang;
using java.util;
using IKVM.Attributes;
using ikvm.runtime;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending
{
	[Implements(new System.String[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending.IResultSetBaseBlendedInternal" })
	]
	public class ResultSetBlended : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.ResultSet, IResultSetBaseBlendedInternal, IResultSetBaseInt, IResultSetBase, IResultSet, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventSourceBase, IResultSetBlended
	{

		// Holds the list from the latest getSourcesWithDuplicateMeasures call. Each call replaces
		// it with a new list and locks it before returning it.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IQvBlendingSource;>;")
		]
		private IModifiableListBase sourcesCausingDuplicateMeasures;

		[LineNumberTable(new byte[] { 159, 170, 103, 123, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IResultSetBaseBlendedInternal createResultsetBlended(IRsResultSetManagerBase manager, IQueryViewInternal queryView, IProviderBlendedQueryView providerQueryView)
		{
			// The new result set is created under the manager's session anchor, so it belongs to
			// the same session as the manager.
			ISessionAnchor sessionAnchor = manager.getSessionAnchor();
			// The factory creates the instance from the class handle for this session. The cast
			// assumes that object implements IResultSetBaseBlendedInternal.
			IResultSetBaseBlendedInternal resultSet = (IResultSetBaseBlendedInternal)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending.ResultSetBlended).TypeHandle));
			// Setup runs before the result set is returned, so callers never get one without a
			// manager, query view or provider view.
			resultSet.setupResultSetBlended(manager, queryView, providerQueryView);
			return resultSet;
		}

		// Empty, because all state is supplied later by setupResultSetBlended.
		[LineNumberTable(23)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResultSetBlended()
		{
		}

		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IQvBlendingSource;>;")
		]
		[LineNumberTable(new byte[]
		{
			159, 178, 113, 103, 119, 120, 114, 30, 200, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IUnmodifiableList getSourcesWithDuplicateMeasures()
		{
			// The cast assumes the provider query view's result set is a blended one. Calling this
			// before setup leaves providerQueryView unset.
			IProviderResultSetBlended providerResultSetBlended = (IProviderResultSetBlended)providerQueryView.getResultSet();
			List sourcesWithDuplicateMeasures = providerResultSetBlended.getSourcesWithDuplicateMeasures();
			// Capacity equals the provider's count, since each provider source adds exactly one
			// entry. For example, two provider sources give a list of two.
			sourcesCausingDuplicateMeasures = ModifiableList.createModifiableList(getSessionAnchor(), sourcesWithDuplicateMeasures.size());
			Iterator iterator = sourcesWithDuplicateMeasures.iterator();
			while (((Iterator)iterator).hasNext())
			{
				IProviderQvBlendingSource providerQvBlendingSource = (IProviderQvBlendingSource)((Iterator)iterator).next();
				// Each provider source is resolved to the consumer's blending source with the same
				// name. The cast assumes the consumer query view is a BlendedQueryView.
				IUnmodifiableList unmodifiableList = ((BlendedQueryView)(System.Object)getQueryView()).getSources();
				((IModifiableList)sourcesCausingDuplicateMeasures).add((IQvBlendingSource)unmodifiableList.get(providerQvBlendingSource.getName()));
			}
			// Locked before it is handed out, so callers receive a list they cannot change. A
			// later call builds a new list instead of editing this one.
			sourcesCausingDuplicateMeasures.setLocked(true);
			return sourcesCausingDuplicateMeasures;
		}

		[LineNumberTable(new byte[] { 159, 191, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setupResultSetBlended(IRsResultSetManagerBase manager, IQueryViewInternal queryView, IProviderBlendedQueryView providerQueryView)
		{
			// Blended setup adds nothing beyond the base setup; the blended provider view is
			// passed as the base provider view.
			setupResultSet(manager, queryView, providerQueryView);
		}

		[HideFromJava]
		static ResultSetBlended()
		{
			// Runs ResultSet.iaa once, when this type is first initialized.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.ResultSet.iaa();
		}

		[HideFromJava]
		IRsDataCellInternal IResultSetBaseInt.allocateRsDataCell()
		{
			// Each explicit interface member from here on simply calls the class's own member with
			// the same name and arguments.
			return this.allocateRsDataCell();
		}

		[HideFromJava]
		IRsDataCellBase IResultSetBase.getDataCell(int index1, int index2)
		{
			return this.getDataCell(index1, index2);
		}

		[HideFromJava]
		IRsAxisBase IResultSetBase.getRowsAxis()
		{
			return this.getRowsAxis();
		}

		[HideFromJava]
		IRsAxisBase IResultSetBase.getColumnsAxis()
		{
			return this.getColumnsAxis();
		}

		[HideFromJava]
		IRsAxis IResultSet.getRowsAxis()
		{
			return this.getRowsAxis();
		}

		[HideFromJava]
		IRsAxis IResultSet.getColumnsAxis()
		{
			return this.getColumnsAxis();
		}

		[HideFromJava]
		IRsAxis IResultSet.getAxis(Axis axis)
		{
			return this.getAxis(axis);
		}

		[HideFromJava]
		IRsDataCell IResultSet.getDataCell(int index)
		{
			return this.getDataCell(index);
		}

		[HideFromJava]
		IRsDataCell IResultSet.getDataCell(int index1, int index2)
		{
			return this.getDataCell(index1, index2);
		}

		[HideFromJava]
		IRsDataCell IResultSet.getDataCell(IRsAxisTuple tuple1, IRsAxisTuple tuple2)
		{
			return this.getDataCell(tuple1, tuple2);
		}

		[HideFromJava]
		IQueryView IQvContext.getQueryView()
		{
			return this.getQueryView();
		}

		// Through IQvContext, getSelector returns the selector as an IQueryView.
		[HideFromJava]
		IQueryView IQvContext.getSelector()
		{
			return this.getSelector();
		}

		// The same getSelector result is exposed as an ISelector for IContext callers.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return this.getSelector();
		}
	}
}
