/*
 * Represents one axis of a query view on the consumer side, such as rows or columns, on top of a
 * provider axis object. createAxis builds the instance through the object factory and then calls
 * setupQvAxis, which links the query view, the provider axis and a characteristics list, and
 * checks which optional provider interfaces the provider axis implements. Hierarchy state, drill
 * level and result alignment go to those optional interfaces when present and otherwise live in
 * local fields. Most setters raise STATE_CHANGED only when the value really changes. The axis
 * listens to its own characteristics list so it can clear a cached structure count. Zero
 * suppression mode and zero suppression target are kept mutually exclusive.
 */
#pragma warning disable 109



namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	/// <summary>
	/// The axis is both an event source and an event listener: it re-raises events from its
	/// characteristics list to its own listeners, and it acts as a selector context whose selector
	/// is the owning query view.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisInternal" })]
	public class QvAxis : global::dramevel.ip.bi.@base.@event.EventSource, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisInternal, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvZeroSuppression, global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.@base.application.@base.impl.IDestructible, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.@base.@event.IEventListener, global::dramevel.ip.bi.@base.service.xml.IStateDomWriter, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvContextInternal, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase
	{
		// Creates an axis for the given query view and provider axis. The factory receives the
		// query view's session anchor, and the new object is usable only after setupQvAxis,
		// because the constructor leaves every reference field null.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 45, 135, 123, 136 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisInternal createAxis(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal queryView, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis providerQvAxis)
		{
			global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = queryView.getSessionAnchor();
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisInternal axis = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisInternal)global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvAxis).TypeHandle));
			axis.setupQvAxis(queryView, providerQvAxis);
			return axis;
		}
		
		// Cached count of query view structures that sit on this axis; -1 means not yet counted.
		// countStructures fills it, and onEvent sets it back to -1 whenever the characteristics
		// list changes.
		private int structureCount;
		
		// Used only when the provider axis has no aggregation support; it starts at BOTTOM.
		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment resultAlignment;
		
		// Always held here, even when the provider axis supports zero suppression, because the
		// provider only receives an on/off flag derived from it.
		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode zeroSuppressionMode;
		
		// Local flag only; it starts true and is never passed to the provider axis.
		private bool applyZeroSuppressionOnDataEntryCells;
		
		// Cannot be switched on while the hierarchy is active, and the hierarchy cannot be
		// switched on while this is set.
		private bool symmetricDrillMode;
		
		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal m_queryView;
		
		private global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis m_providerQvAxis;
		
		// Built in setupQvAxis from the provider axis's characteristics. getCharacteristics,
		// getCharacteristicsExt and getCharacteristicsBase all return this same object, and it is
		// null after destroy.
		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisCharacteristicsInternal characteristics;
		
		// Set only when the provider axis implements the hierarchy interface. While it is null,
		// hierarchyActive and hierarchyDrillLevel hold the state locally.
		private global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisHierarchySupport providerAxisHierarchySupport;
		
		// Set only when the provider axis implements the aggregation interface. While it is null,
		// resultAlignment holds the alignment locally.
		private global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisAggregationSupport providerAggregationSupport;
		
		// Null until setAxisText stores a value. getAxisText treats both null and empty as unset,
		// but hasAxisText treats only null as unset.
		private string axisText;
		
		private bool hierarchyActive;
		
		private int hierarchyDrillLevel;
		
		// Filled lazily on the first call of getSupportedZeroTupleSuppressionTargets and reused
		// after that.
		[global::IKVM.Attributes.Signature(("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/base/constants/ZeroSuppressionTarget;>;"))]
		private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase supportedZeroTupleSuppressionTargets;
		
		// Null means no target is set. It is non-null only while the mode is NONE, because each
		// setter clears the other one.
		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionTarget zeroTupleSuppressionTarget;
		
		// Created on the first setCustomParameters call. Until then the read methods return empty
		// or null results instead.
		private global::dramevel.ip.bi.bics.dataaccess.@base.impl.CustomParameterContainer customParameterContainer;
		
		// Returns the same list object as getCharacteristicsExt and getCharacteristicsBase; the
		// interface implementation near the end of the class forwards here.
		[global::IKVM.Attributes.Signature(("()Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/con" +
		"sumer/queryview/IQvCharacteristic;>;"))]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase getCharacteristics()
		{
			return characteristics;
		}
		
		// A null text counts as changed only when the current text is non-empty, so
		// setAxisText(null) does not replace an empty string with null. A non-null text is
		// compared by value; for example, "" against a null current text counts as a change.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 125, 102, 159, 1 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool hasAxisTextChanged(string text)
		{
			bool result = default(bool);
			if (text == null)
			{
				if (axisText != null && global::java.lang.String.instancehelper_length(axisText) > 0)
				{
					return true;
				}
				return false;
			}
			if (global::java.lang.String.instancehelper_equals(text, (object)axisText))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		
		// When the provider axis supports hierarchies, its value is used and the local field is
		// ignored.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 69, 107, 167 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isHierarchyActive()
		{
			if (providerAxisHierarchySupport == null)
			{
				return hierarchyActive;
			}
			return providerAxisHierarchySupport.isHierarchyActive();
		}
		
		// Asks the query view's provider object, not the provider axis, whether hierarchical axis
		// display is supported.
		[global::IKVM.Attributes.LineNumberTable(226)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool supportsHierarchy()
		{
			return getQueryView().getProviderObject().supports(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQueryViewCapability.AXIS_DISPLAY_HIERARCHY);
		}
		
		public virtual bool hasSymmetricDrillMode()
		{
			return symmetricDrillMode;
		}
		
		// Compares the level with the current one, read from the provider or from the local field,
		// and does nothing when they are equal. The level is not range-checked. Unlike
		// setHierarchyDrillLevel, this leaves existing drill operations in place.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 117, 108, 107, 103, 101, 140, 139 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setHierarchyDrillLevelKeepDrillOperations(int level)
		{
			if (level != getHierarchyDrillLevel())
			{
				if (providerAxisHierarchySupport == null)
				{
					hierarchyDrillLevel = level;
				}
				else
				{
					providerAxisHierarchySupport.setHierarchyDrillLevel(level);
				}
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}
		
		// Finds the drill operations through the selector of the first characteristic, cast to a
		// query view, and removes every operation bound to this axis. An axis with no
		// characteristics removes nothing, and this method raises no event.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 129, 113, 191, 7, 101, 108, 167, 124, 230, 58, 
		232, 74 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void resetDrillOperations()
		{
			if (((global::java.util.List)getCharacteristics()).size() > 0)
			{
				global::java.util.Iterator statementIterator = ((global::java.util.List)((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView)((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)((global::java.util.List)getCharacteristics()).get(0)).getSelector()).getDrillOperations()).iterator();
				for (; statementIterator.hasNext(); )
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation operation = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation)statementIterator.next();
					global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis opAxis = operation.getAxisForDrillOperation();
					// Compares axis names, not axis objects. Operations that report no axis are
					// kept.
					if (opAxis != null && opAxis.getAxisName().Equals((object)getAxisName()))
					{
						// Removes through the iterator so that the drill operation list changes in
						// place while it is being walked.
						statementIterator.remove();
					}
				}
			}
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal getQueryView()
		{
			return m_queryView;
		}
		
		// When the provider axis supports hierarchies, its value is used and the local field is
		// ignored.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 147, 107, 167 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getHierarchyDrillLevel()
		{
			if (providerAxisHierarchySupport == null)
			{
				return hierarchyDrillLevel;
			}
			return providerAxisHierarchySupport.getHierarchyDrillLevel();
		}
		
		[global::IKVM.Attributes.LineNumberTable(349)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis getAxisName()
		{
			return m_providerQvAxis.getAxisName();
		}
		
		// When the provider axis has aggregation support, its value is used and the local field is
		// ignored.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 209, 107, 167 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getResultAlignment()
		{
			if (providerAggregationSupport == null)
			{
				return resultAlignment;
			}
			return providerAggregationSupport.getResultAlignment();
		}
		
		// The axis has no session anchor of its own; it uses the anchor of the owning query view.
		[global::IKVM.Attributes.LineNumberTable(657)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return m_queryView.getSessionAnchor();
		}
		
		[global::IKVM.Attributes.LineNumberTable(295)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int countCharacteristics()
		{
			return ((global::java.util.List)getCharacteristics()).size();
		}
		
		// Counts the query view's structures whose axis is this exact object, compared by
		// reference, and caches the result. For example, if the query view has 3 structures and 2
		// of them are on this axis, the result is 2 until a characteristics list change resets the
		// cache.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 17, 108, 135, 115, 119, 14, 232, 71 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int countStructures()
		{
			if (structureCount == -1)
			{
				structureCount = 0;
				// The structure count is read once, before the loop starts.
				for (int i = 0, l = m_queryView.countStructures(); i < l; i++)
				{
					if ((object)m_queryView.getStructure(i).getAxis() == (object)this)
					{
						structureCount++;
					}
				}
			}
			return structureCount;
		}
		
		// A pure type check on the provider axis. The target getters and setters throw when it is
		// false.
		[global::IKVM.Attributes.LineNumberTable(431)]
		public virtual bool supportsZeroSuppressionTargets()
		{
			return m_providerQvAxis is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisZeroSuppressionTargetSupport;
		}
		
		// The first call copies the provider's list into a new session-bound list sized to match,
		// locks it and caches it. Later calls return that cached copy, so later changes to the
		// provider's list are not seen. Without target support this throws
		// UnsupportedOperationException.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 66, 107, 107, 113, 119, 109, 140, 135 })]
		[global::IKVM.Attributes.Signature(("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Z" +
		"eroSuppressionTarget;>;"))]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedZeroTupleSuppressionTargets()
		{
			if (supportsZeroSuppressionTargets())
			{
				if (supportedZeroTupleSuppressionTargets == null)
				{
					global::java.util.List source = ((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisZeroSuppressionTargetSupport)m_providerQvAxis).getSupportedZeroTupleSuppressionTargets();
					supportedZeroTupleSuppressionTargets = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor(), source.size());
					((global::java.util.List)supportedZeroTupleSuppressionTargets).addAll((global::java.util.Collection)source);
					supportedZeroTupleSuppressionTargets.setLocked(true);
				}
				return supportedZeroTupleSuppressionTargets;
			}
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException("No zero suppression target support."));
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode getZeroTupleSuppressionMode()
		{
			return zeroSuppressionMode;
		}
		
		// A null mode or the current mode is ignored. Otherwise any target is cleared first, which
		// raises its own STATE_CHANGED, so one call can raise two events.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 117, 146, 118, 167, 167, 112, 140, 107, 103, 
		133, 167, 139 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setZeroTupleSuppressionMode(global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode zeroSuppression)
		{
			if (zeroSuppressionMode != zeroSuppression && zeroSuppression != null)
			{
				if (supportsZeroSuppressionTargets() && zeroTupleSuppressionTarget != null)
				{
					setZeroTupleSuppressionTarget((global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionTarget)null);
				}
				zeroSuppressionMode = zeroSuppression;
				// The provider receives true only for BASED_ON_AGGREGATED_VALUES. Any other mode,
				// including NONE, turns provider suppression off, while the local field keeps the
				// exact mode.
				if (m_providerQvAxis is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisZeroSuppressionSupport)
				{
					global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisZeroSuppressionSupport zsSupport = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisZeroSuppressionSupport)m_providerQvAxis;
					if (zeroSuppression == global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode.BASED_ON_AGGREGATED_VALUES)
					{
						zsSupport.setZeroSuppression(true);
					}
					else
					{
						zsSupport.setZeroSuppression(false);
					}
					
				}
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}
		
		// A null target is always allowed and clears the target. A non-null target must be in the
		// supported list, and it first forces the mode to NONE. STATE_CHANGED is raised even when
		// the target equals the current one.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 88, 107, 144, 119, 144, 150, 139, 103, 177, 
		107 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setZeroTupleSuppressionTarget(global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionTarget targetCellType)
		{
			if (!supportsZeroSuppressionTargets())
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException("No zero suppression target support."));
			}
			if (targetCellType != null && !getSupportedZeroTupleSuppressionTargets().contains(targetCellType))
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException("Not supported zero tuple suppression target."));
			}
			// Example: with mode BASED_ON_AGGREGATED_VALUES and no target, setting a target first
			// switches the mode to NONE, raising one event and turning provider suppression off,
			// and then stores the target, raising a second event.
			if (targetCellType != null && getZeroTupleSuppressionMode() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode.NONE)
			{
				setZeroTupleSuppressionMode(global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode.NONE);
			}
			zeroTupleSuppressionTarget = targetCellType;
			((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisZeroSuppressionTargetSupport)m_providerQvAxis).setZeroSuppressionTarget(targetCellType);
			raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
		}
		
		// Reads by position from the characteristics list and casts the entry to the internal
		// characteristic type. The index is checked only by the list itself.
		[global::IKVM.Attributes.LineNumberTable(285)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal getQvCharacteristic(int index)
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal)((global::java.util.List)getCharacteristics()).get(index);
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisCharacteristicsInternal getCharacteristicsExt()
		{
			return characteristics;
		}
		
		// For this axis used as a selector context, the selector is the owning query view.
		// getSelectorBase and getQueryViewBase return the same object.
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getSelector()
		{
			return m_queryView;
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal getSelectorBase()
		{
			return m_queryView;
		}
		
		// Sets the defaults only: an empty structure count cache, BOTTOM alignment, mode NONE,
		// data entry suppression on and symmetric drill off.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 59, 232, 16, 231, 76, 139, 235, 72, 135, 231, 89 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QvAxis() : base()
		{
			structureCount = -1;
			resultAlignment = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.BOTTOM;
			zeroSuppressionMode = global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode.NONE;
			applyZeroSuppressionOnDataEntryCells = true;
			symmetricDrillMode = false;
		}
		
		// Must run once before the axis is used. It registers the axis as a LIST_CHANGED listener
		// on the new characteristics list so onEvent can clear the structure count cache. The
		// provider axis is then checked against the optional interfaces, and each match is kept as
		// a typed reference that the getters and setters test for null.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 70, 103, 167, 119, 177, 112, 209, 112, 145 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setupQvAxis(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal queryView, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis providerQvAxis)
		{
			m_queryView = queryView;
			m_providerQvAxis = providerQvAxis;
			characteristics = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvAxisCharacteristics.createAxisCharacteristics(this, m_providerQvAxis.getCharacteristics());
			((global::dramevel.ip.bi.@base.@event.IEventSource)characteristics).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
			if (this.m_providerQvAxis is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisHierarchySupport)
			{
				providerAxisHierarchySupport = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisHierarchySupport)m_providerQvAxis;
			}
			if (this.m_providerQvAxis is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisAggregationSupport)
			{
				providerAggregationSupport = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisAggregationSupport)m_providerQvAxis;
			}
		}
		
		// Drops the provider axis, query view and characteristics references before the base class
		// cleanup. Methods that go through these references cannot be used afterwards.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 91, 103, 103, 103, 102 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			m_providerQvAxis = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis)null;
			m_queryView = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal)null;
			characteristics = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisCharacteristicsInternal)null;
			base.destroy();
		}
		
		// Returns true for an empty string too, even though getAxisText falls back to the first
		// characteristic in that case.
		public virtual bool hasAxisText()
		{
			if (axisText != null)
			{
				return true;
			}
			return false;
		}
		
		// When no text is set, or the text is empty, returns the first characteristic's text, or
		// "" when the axis has no characteristics.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 104, 155, 112, 166, 185 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getAxisText()
		{
			if (axisText == null || global::java.lang.String.instancehelper_length(axisText) == 0)
			{
				if (((global::java.util.List)getCharacteristics()).size() == 0)
				{
					return "";
				}
				return ((global::dramevel.ip.bi.@base.application.@base.IObject)((global::java.util.List)getCharacteristics()).get(0)).getText();
			}
			return axisText;
		}
		
		// Stores the text and raises STATE_CHANGED only when hasAxisTextChanged reports a change.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 118, 108, 103, 139 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setAxisText(string text)
		{
			if (hasAxisTextChanged(text))
			{
				axisText = text;
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}
		
		// Checks are made only when switching the hierarchy on: it must be supported and symmetric
		// drill must be off, or an exception is thrown before anything changes. Switching off is
		// never checked. For example, with the hierarchy inactive and symmetric drill set,
		// setHierarchyState(true) throws.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 94, 99, 114, 107, 139, 107, 213, 108, 107, 
		103, 101, 140, 139 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setHierarchyState(bool state)
		{
			int newState = state ? 1 : 0;
			if (newState != (isHierarchyActive() ? 1 : 0) && newState != 0)
			{
				if (!supportsHierarchy())
				{
					throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
				}
				if (hasSymmetricDrillMode())
				{
					global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
					throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Display axis hierarchically not possible while symmetric dill is set."));
				}
			}
			// The state goes to the provider when it supports hierarchies, and to the local field
			// otherwise. The event is raised only on a real change.
			if (newState != (isHierarchyActive() ? 1 : 0))
			{
				if (this.providerAxisHierarchySupport == null)
				{
					hierarchyActive = newState != 0;
				}
				else
				{
					this.providerAxisHierarchySupport.setHierarchyState(newState != 0);
				}
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}
		
		// Sets the level first and then always removes this axis's drill operations, even when the
		// level was already equal and nothing changed.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 106, 103, 102 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setHierarchyDrillLevel(int level)
		{
			setHierarchyDrillLevelKeepDrillOperations(level);
			resetDrillOperations();
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisCharacteristicsInternal getCharacteristicsBase()
		{
			return characteristics;
		}
		
		// Looks the characteristic up by name through the list's name-based get.
		[global::IKVM.Attributes.LineNumberTable(290)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getQvCharacteristic(string name)
		{
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)((global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)getCharacteristics()).get(name);
		}
		
		// Returns true by default. Only a provider axis that implements the result alignment
		// interface can report false.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 186, 112, 211 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool supportsResultAlignment()
		{
			return !(m_providerQvAxis is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisResultAlignmentSupport) || ((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisResultAlignmentSupport)m_providerQvAxis).supportsResultAlignment();
		}
		
		// Unlike supportsResultAlignment, returns false by default. It is true only when the
		// provider axis implements the symmetric drill interface and reports support.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 201, 112, 147 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool supportsSymmetricDrill()
		{
			return m_providerQvAxis is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisSymmetricDrillSupport && ((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisSymmetricDrillSupport)m_providerQvAxis).supportsSymmetricDrill();
		}
		
		// DEFAULT is turned into BOTTOM before the comparison, so setting DEFAULT while the
		// alignment is BOTTOM is no change and raises no event. supportsResultAlignment is not
		// consulted here.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 218, 107, 167, 108, 107, 103, 101, 172, 139 
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setResultAlignment(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment position)
		{
			if (position == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.DEFAULT)
			{
				position = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.BOTTOM;
			}
			if (position != getResultAlignment())
			{
				if (providerAggregationSupport == null)
				{
					resultAlignment = position;
				}
				else
				{
					providerAggregationSupport.setResultAlignment(position);
				}
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}
		
		// Both getName and getText return the string form of the provider's axis name, so getText
		// ignores any axis text set through setAxisText.
		[global::IKVM.Attributes.LineNumberTable(354)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			return ((global::dramevel.ip.bi.@base.constants.Constant)m_providerQvAxis.getAxisName()).ToString();
		}
		
		[global::IKVM.Attributes.LineNumberTable(359)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			return ((global::dramevel.ip.bi.@base.constants.Constant)m_providerQvAxis.getAxisName()).ToString();
		}
		
		// A LIST_CHANGED event from the characteristics list becomes a STATE_CHANGED event on this
		// axis. Every other event received is raised again unchanged, so listeners of the axis
		// also receive it.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 251, 112, 139, 103, 101, 135 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
		{
			if (@event.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED)
			{
				// The cached structure count is cleared on every characteristics list change,
				// because that change may move structures onto or off this axis. It is cleared
				// before STATE_CHANGED goes out, so a listener that calls countStructures during
				// that event gets the new count.
				structureCount = -1;
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
			else
			{
				raiseEvent(@event);
			}
		}
		
		// Gets a serializer from the factory for this session and passes it this axis with a null
		// map.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 6, 118, 106 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void writeStateIntoDom(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer ss = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
			ss.serializeQvAxis(this, domWriter, mode, (global::java.util.Map)null);
		}
		
		// The text is produced by StateDomConverterServices, with this axis passed as the state
		// writer.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig(("toString"), ("()Ljava.lang.String;"))]
		[global::IKVM.Attributes.LineNumberTable(382)]
		public override string ToString()
		{
			return global::dramevel.ip.bi.bics.dataaccess.@base.impl.StateDomConverterServices.getString((global::dramevel.ip.bi.@base.service.xml.IStateDomWriter)this, 5L);
		}
		
		// Example: 5 characteristics, 2 of them structures, give 3. This relies on
		// countStructures, so it uses the cached count.
		[global::IKVM.Attributes.LineNumberTable(402)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int countNonStructures()
		{
			return countCharacteristics() - countStructures();
		}
		
		public virtual bool hasAlternativeName()
		{
			return true;
		}
		
		// ROWS gives "Y", COLUMNS gives "X", and any other axis gives a single space.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 42, 135, 107, 166, 107, 166 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getAlternativeName()
		{
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis = getAxisName();
			if (axis == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
			{
				return "Y";
			}
			if (axis == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)
			{
				return "X";
			}
			return " ";
		}
		
		// Null means no target is set. Without target support this throws instead of returning
		// null.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 80, 107, 135 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionTarget getZeroTupleSuppressionTarget()
		{
			if (supportsZeroSuppressionTargets())
			{
				return zeroTupleSuppressionTarget;
			}
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException("No zero suppression target support."));
		}
		
		// A pure type check against the same interface that setZeroTupleSuppressionMode uses to
		// reach the provider.
		[global::IKVM.Attributes.LineNumberTable(482)]
		public virtual bool isZeroTupleSuppressionSupportedByProvider()
		{
			return m_providerQvAxis is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisZeroSuppressionSupport;
		}
		
		public virtual bool hasApplyZeroTupleSuppressionOnDataEntryEnabledDataCells()
		{
			return applyZeroSuppressionOnDataEntryCells;
		}
		
		// Raises STATE_CHANGED only when the flag changes. The value stays local to this axis.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 13, 99, 108, 135, 139 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void applyZeroTupleSuppressionOnDataEntryEnabledDataCells(bool apply)
		{
			int apply_ = apply ? 1 : 0;
			if (apply_ != (applyZeroSuppressionOnDataEntryCells ? 1 : 0))
			{
				applyZeroSuppressionOnDataEntryCells = apply_ != 0;
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}
		
		// Depends on the query view's provider object, not on the provider axis. It returns false
		// only when that object implements capability exclusion and excludes zero suppression.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 157, 108, 107, 113, 102, 194 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool supportsZeroSuppression()
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView providerQueryView = getQueryView().getProviderObject();
			if (providerQueryView is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConsumerCapabilityExclusion)
			{
				int consumerCapabilityExcluded = ((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConsumerCapabilityExclusion)providerQueryView).isConsumerCapabilityExcluded(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.ProviderQvConsumerCapabilities.ZERO_SUPPRESSION) ? 1 : 0;
				if (consumerCapabilityExcluded != 0)
				{
					return false;
				}
			}
			return true;
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal getQueryViewBase()
		{
			return m_queryView;
		}
		
		// For a drill axis, ROWS gives the columns axis and any other drill axis gives the rows
		// axis. A non-drill axis gives null.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 194, 112, 112, 174, 174 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis getOtherDrillAxis()
		{
			if (getAxisName().isDrillAxis())
			{
				if (getAxisName() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
				{
					return m_queryView.getColumnsAxis();
				}
				return m_queryView.getRowsAxis();
			}
			return null;
		}
		
		// Returns a new empty array when no custom parameters have been set.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 207, 107, 135 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string[] getCustomParameterNamespaces()
		{
			if (customParameterContainer == null)
			{
				return new string[0];
			}
			return customParameterContainer.getCustomParameterNamespaces();
		}
		
		// With no container, returns a new empty parameter list that is not linked to this axis,
		// so changes to it are not stored.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 215, 139, 168 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.@base.parameter.IParameterList getCustomParameters(string @namespace)
		{
			if (customParameterContainer == null)
			{
				return global::dramevel.ip.bi.@base.parameter.ParameterFactory.createParameterList();
			}
			return customParameterContainer.getCustomParameters(@namespace);
		}
		
		// Unlike the other read methods, returns null rather than an empty map when no container
		// exists.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature(("()Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/parameter/IParameterList;>;"))]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 225, 107, 130 })]
		public virtual global::java.util.Map getCustomParameters()
		{
			if (customParameterContainer == null)
			{
				return null;
			}
			return customParameterContainer.getCustomParameters();
		}
		
		// Returns null until setCustomParameters has run once.
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase getCustomParameterContainer()
		{
			return customParameterContainer;
		}
		
		// Stores a copy of parameterList, so later changes by the caller do not reach the axis.
		// parameterList must not be null. The event carries this axis as its data and is raised on
		// every call.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 238, 107, 203, 114, 108 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setCustomParameters(string @namespace, global::dramevel.ip.bi.@base.parameter.IParameterList parameterList)
		{
			if (customParameterContainer == null)
			{
				customParameterContainer = new global::dramevel.ip.bi.bics.dataaccess.@base.impl.CustomParameterContainer();
			}
			customParameterContainer.setCustomParameters(@namespace, parameterList.copy());
			raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.CUSTOM_PARAMETERS_CHANGED, (object)this);
		}
		
		// Switching symmetric drill on while the hierarchy is active throws before anything
		// changes. On a real change, STATE_CHANGED is raised first, and then the query view's
		// drill operations whose first path element's characteristic is on this axis are removed.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 158, 242, 131, 114, 107, 213, 108, 135, 171, 140, 
		108, 167, 101, 140, 119, 230, 60, 232, 73 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setSymmetricDrillMode(bool symmetric)
		{
			int symmetric_ = symmetric ? 1 : 0;
			if ((symmetricDrillMode ? 1 : 0) != symmetric_ && symmetric_ != 0 && isHierarchyActive())
			{
				global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
				throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Symmetric drill on hierarchically displayed axis not possible."));
			}
			if ((symmetricDrillMode ? 1 : 0) != symmetric_)
			{
				symmetricDrillMode = symmetric_ != 0;
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
				global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvDrillOperationsInternal existingOperations = m_queryView.getDrillOperations();
				if (((global::java.util.List)existingOperations).size() > 0)
				{
					global::java.util.Iterator iterator = ((global::java.util.List)existingOperations).iterator();
					for (; iterator.hasNext(); )
					{
						global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation operation = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation)iterator.next();
						// Matches by axis object identity through the first drill path element,
						// unlike resetDrillOperations, which compares axis names.
						if ((object)operation.getDrillPathElement(0).getCharacteristic().getAxis() == (object)this)
						{
							iterator.remove();
						}
					}
				}
			}
		}
		
		// Explicit interface implementations, from here to the end of the class, forward to the
		// public methods of the same name so that each interface gets its own declared return
		// type.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
		{
			return getQueryView();
		}
		
		// Returns the same characteristics object as the public getCharacteristics.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis.getCharacteristics()
		{
			return getCharacteristics();
		}
		
		// Returns the same characteristics object as the public getCharacteristicsExt.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis.getCharacteristicsExt()
		{
			return getCharacteristicsExt();
		}
		
		// Forwards to the index-based lookup, which casts the entry to the internal type.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis.getQvCharacteristic(int index)
		{
			return getQvCharacteristic(index);
		}
		
		// The selector is the owning query view, as returned by the public getSelector.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return getSelector();
		}
		
		// Returns the owning query view, as the public getSelectorBase does.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase.getSelectorBase()
		{
			return getSelectorBase();
		}
	}
}
