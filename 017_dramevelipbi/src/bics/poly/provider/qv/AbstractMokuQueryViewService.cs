/*
 * An abstract provider service that wraps one query view and passes nearly every query-view,
 * selection, condition, result-set and data-entry call through to it. Setup runs inside a
 * statistics event. The base service is set up first, then a factory supplied by a subclass builds
 * the query view, which is kept only if it is non-null and reports itself applicable. Storing the
 * view also creates an event source helper tied to the session anchor and this service. Most
 * forwarding methods dereference the view directly, so they assume setup stored one; isApplicable,
 * getCharacteristics and destroy check for null first.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.qv
{
	public abstract class AbstractMokuQueryViewService : global::dramevel.ip.bi.bics.poly.provider.conn.MokuSystemService, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector, global::dramevel.ip.bi.@base.application.service.ISystemService, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConsumerCapabilityExclusion, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDrillPathSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionStateSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetSizeLimitSupport, global::dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupportWithChecking, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQueryViewDataEntrySupport
	{
		/// <summary>
		/// Stays null when the factory returns null or a view that is not applicable, so unguarded
		/// forwarding methods then cannot be used.
		/// </summary>
		private IMokuQueryView queryview;
		/// <summary>
		/// Replaced with a new helper on every setQueryview call, so it always belongs to the most
		/// recently stored view.
		/// </summary>
		private global::dramevel.ip.bi.@base.@event.IEventSourceHelperBase eventSourceHelper;
		
		/// <summary>
		/// setupService calls this once per setup to obtain the factory for the wrapped view.
		/// </summary>
		protected internal abstract global::dramevel.ip.bi.bics.poly.provider.util.IMokuQueryViewFactory getQueryViewFactory();
		
		public virtual IMokuQueryView getQueryview()
		{
			return queryview;
		}
		
		/// <summary>
		/// Reads the same field as getQueryview; destroy uses this spelling.
		/// </summary>
		public virtual IMokuQueryView getQueryView()
		{
			return queryview;
		}
		
		public virtual void setQueryview(IMokuQueryView queryview)
		{
			this.queryview = queryview;
			// Runs from setupService only after base.setupService, so the session anchor comes
			// from a base service that is already set up.
			this.eventSourceHelper = global::dramevel.ip.bi.@base.@event.impl.EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject getInfoProvider()
		{
			return queryview.getInfoProvider();
		}
		
		public AbstractMokuQueryViewService()
		{
		}
		
		public override void setupService(global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, global::dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement, global::dramevel.ip.bi.@base.application.IApplicationBase application, global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription)
		{
			// The event starts before base setup, so its duration covers both base setup and query
			// view creation.
			global::dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = application.getStatisticManager().startEvent(global::dramevel.ip.bi.bics.poly.provider.type.MokuStatisticsRequestType.GET_QUERYSETUP.getBicstype());
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);
			IMokuQueryView mokuQueryView = this.getQueryViewFactory().newQueryView(this);
			// A null view or one reporting isApplicable() == false is dropped, and the field keeps
			// its previous value, which is null on a fresh instance.
			if (mokuQueryView != null && mokuQueryView.isApplicable())
			{
				setQueryview(mokuQueryView);
			}
			application.getStatisticManager().endEvent(statisticEvent);
		}
		
		public virtual global::java.util.List getDrillPaths()
		{
			return queryview.getDrillPaths();
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection getSelectionState()
		{
			return this.queryview.getSelectionState();
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection createSelection()
		{
			return this.queryview.createSelection();
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis getAxis(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
		{
			return queryview.getAxis(axis);
		}
		
		public virtual bool supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			return queryview.supports(capability);
		}
		
		public virtual global::java.util.List getSupportedCapabilities()
		{
			return this.queryview.getSupportedCapabilities();
		}
		
		public virtual bool isConsumerCapabilityExcluded(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.ProviderQvConsumerCapabilities consumerCapability)
		{
			return queryview.isConsumerCapabilityExcluded(consumerCapability);
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet getResultSet()
		{
			return this.queryview.getResultSet();
		}
		
		public virtual global::java.util.List getDataCells()
		{
			return this.queryview.getDataCells();
		}
		
		/// <summary>
		/// The applicability check is repeated on every call, so a stored view that later stops
		/// being applicable makes this service inapplicable too.
		/// </summary>
		public override bool isApplicable()
		{
			return this.queryview != null && this.queryview.isApplicable();
		}
		
		/// <summary>
		/// Name, alternative name, text and the audit fields all come from the info provider, which
		/// in turn comes from the wrapped view.
		/// </summary>
		public virtual string getName()
		{
			return this.getInfoProvider().getName();
		}
		
		public virtual bool hasAlternativeName()
		{
			return this.getInfoProvider().hasAlternativeName();
		}
		
		public virtual string getAlternativeName()
		{
			return this.getInfoProvider().getAlternativeName();
		}
		
		public virtual string getText()
		{
			return this.getInfoProvider().getText();
		}
		
		public virtual global::java.util.Date getDueDate()
		{
			return this.queryview.getDueDate();
		}
		
		/// <summary>
		/// Returns an empty list instead of failing when no view was stored; otherwise returns the
		/// view's drill-down info objects.
		/// </summary>
		public virtual global::java.util.List getCharacteristics()
		{
			if (this.queryview == null)
			{
				return global::java.util.Collections.emptyList();
			}
			return this.queryview.getInfoObjectsForDrillDown();
		}
		
		public virtual global::java.util.Date getCreatedOn()
		{
			return this.getInfoProvider().getCreatedOn();
		}
		
		public virtual global::java.util.Date getUpdatedOn()
		{
			return this.getInfoProvider().getUpdatedOn();
		}
		
		public virtual string getUpdatedBy()
		{
			return this.getInfoProvider().getUpdatedBy();
		}
		
		public virtual string getCreatedBy()
		{
			return this.getInfoProvider().getCreatedBy();
		}
		
		public virtual int getResultSetSizeLimit()
		{
			return this.queryview.getResultSetSizeLimit();
		}
		
		public virtual void setResultSetSizeLimit(int limit)
		{
			this.queryview.setResultSetSizeLimit(limit);
		}

		public virtual int getResultSetSize(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet resultSet)
		{
			return this.queryview.getResultSetSize(resultSet);
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCapabilities getCapabilities()
		{
			return this.queryview.getCapabilities();
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState checkCondition(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition condition)
		{
			return this.queryview.checkCondition(condition);
		}
		
		public virtual global::java.util.List getConditions()
		{
			return this.queryview.getConditions();
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition createCondition()
		{
			return this.queryview.createCondition();
		}
		
		public virtual bool isDataEntryEnabled()
		{
			return this.queryview.isDataEntryEnabled();
		}
		
		/// <summary>
		/// Data-entry support is reported as the view's planning support.
		/// </summary>
		public virtual bool supportsDataEntry()
		{
			return this.queryview.supportsPlanning();
		}
		
		/// <summary>
		/// Fails with UnsupportedOperationException when the view does not support planning;
		/// otherwise returns the requested flag, not a value read back from the view.
		/// </summary>
		public virtual bool setDataEntryEnabled(bool enable)
		{
			if (!this.queryview.supportsPlanning())
			{
				throw new global::java.lang.UnsupportedOperationException();
			}
			this.queryview.setDataEntryEnabled(enable);
			return enable;
		}
		
		/// <summary>
		/// The data-entry options from here down are fixed at false, and the setter below ignores
		/// its argument, so isAllowActiveConditionsDataEntry always stays false.
		/// </summary>
		public virtual bool supportsDeleteData()
		{
			return false;
		}
		
		public virtual bool isDisaggregateWithoutData()
		{
			return false;
		}
		
		public virtual bool isNewLinesOnAnyLevel()
		{
			return false;
		}
		
		public virtual bool supportsNewLineCheckService()
		{
			return false;
		}
		
		public virtual bool isAllowActiveConditionsDataEntry()
		{
			return false;
		}
		
		public virtual void setAllowActiveConditionsDataEntry(bool allow)
		{
		}
		
		/// <summary>
		/// Only the wrapped view is destroyed, and only if one was stored; base.destroy is not
		/// called here.
		/// </summary>
		public override void destroy()
		{
			if (this.getQueryView() != null)
			{
				this.getQueryView().destroy();
			}
		}

		/// <summary>
		/// Requires a stored view; the hash is the view's hash times 39, so a view hash of 2 gives
		/// 78.
		/// </summary>
		public override int hashCode()
		{
			return 39 * getQueryview().GetHashCode();
		}
		
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// Requires the exact same runtime type, so two different subclasses wrapping the same
			// view are never equal.
			if (this.GetType() != obj.GetType())
			{
				return false;
			}
			AbstractMokuQueryViewService abstractMokuQueryViewService = (AbstractMokuQueryViewService)obj;
			// Equality depends only on the wrapped views, which matches hashCode: equal views give
			// equal hashes.
			return getQueryview().Equals(abstractMokuQueryViewService.getQueryview());
		}
	}
}
