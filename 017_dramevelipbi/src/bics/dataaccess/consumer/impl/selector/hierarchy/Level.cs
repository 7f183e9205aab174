/*
 * Wraps a provider-side hierarchy level as a consumer level that belongs to one Hierarchy. Level
 * number and text are read from the provider level on each call. The node list is built once
 * through the owning hierarchy and then locked. Visibility is tracked locally. When the provider
 * level supports visibility, changes are pushed down to it. Otherwise, making the level visible
 * again clears drill condensations that point at it. Every real change raises STATE_CHANGED.
 * Levels are ordered by level number and are equal only to themselves.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.ILevelInternal" })]
	public class Level : EventSource, ILevelInternal, ILevel, Comparable, IObjectProviderAccess, IComparable
	{
		// Starts as true in the constructor and is updated by setVisible whether or not the
		// provider supports visibility.
		private bool visible;

		// Non-null only when the provider level implements IProviderLevelVisibilitySupport; this
		// decides which branch setVisible takes.
		private IProviderLevelVisibilitySupport providerLevelVisibilitySupport;

		[Modifiers((Modifiers.Private | Modifiers.Final))]
		private Hierarchy hierarchy;

		[Modifiers((Modifiers.Private | Modifiers.Final))]
		private IProviderLevel providerLevel;

		// Lazy cache that stays null until the first getNodes call.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristicMember;>;")]
		private IModifiableListBase nodes;

		#region ILevelInternal Members

		[LineNumberTable(62), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getLevelNumber()
		{
			return this.providerLevel.getLevelNumber();
		}

		public virtual IProviderLevel getProviderLevel()
		{
			return this.providerLevel;
		}

		#endregion

		#region ILevel Members

		[LineNumberTable(108), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(ILevel o)
		{
			// Returns the difference of the level numbers. For example, level 3 compared with
			// level 1 gives 2, so level 3 sorts after level 1.
			return this.getLevelNumber() - o.getLevelNumber();
		}

		[LineNumberTable(54), MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override ISessionAnchor getSessionAnchor()
		{
			// The session anchor comes from the owning hierarchy's selector, so all levels of a
			// hierarchy share it.
			return this.hierarchy.getSelector().getSessionAnchor();
		}

		[LineNumberTable(new byte[] { 159, 186, 232, 54, 135, 231, 73, 103, 103, 112, 140 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal Level(Hierarchy a, IProviderLevel b)
		{
			this.visible = true;
			this.providerLevelVisibilitySupport = null;
			this.hierarchy = a;
			this.providerLevel = b;
			// Checks the provider type once here so later calls can test a field instead of
			// casting again.
			if (this.providerLevel is IProviderLevelVisibilitySupport)
			{
				this.providerLevelVisibilitySupport = (IProviderLevelVisibilitySupport)b;
			}
		}

		[LineNumberTable(70), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getLevelText()
		{
			return this.providerLevel.getLevelText();
		}

		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristicMember;>;")]
		[LineNumberTable(new byte[] { 28, 107, 124, 172 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IUnmodifiableList getNodes()
		{
			// The first call converts the provider nodes through the hierarchy and locks the
			// resulting list. Later calls return the same locked list without reading the provider
			// again.
			if (this.nodes == null)
			{
				this.nodes = this.hierarchy.getNodesFromProviderNodes(this.providerLevel.getNodes());
				this.nodes.setLocked(true);
			}
			return this.nodes;
		}

		public virtual IHierarchy getHierarchy()
		{
			return this.hierarchy;
		}

		public override bool equals(object obj)
		{
			// Uses identity equality, which matches the identity-based hashCode below.
			return this == obj;
		}

		[LineNumberTable(125), MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			return base.hashCode();
		}

		public virtual bool isVisible()
		{
			return this.visible;
		}

		[LineNumberTable(new byte[] { 159, 107, 99, 108, 103, 139, 140, 112, 139, 133, 107, 118, 103, 121, 110, 108, 105, 109, 237, 59, 232, 75, 139 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setVisible(bool visible)
		{
			bool show = visible;
			// Returns early when the value is unchanged, so no event is raised and the provider is
			// not called.
			if (show != this.visible)
			{
				this.visible = show;
				// With native support, the provider applies the change. If the hierarchy
				// auto-checks the level offset, its offset drill level is also cleared.
				if (this.providerLevelVisibilitySupport != null)
				{
					this.providerLevelVisibilitySupport.setVisible(show);
					if (this.hierarchy.isLevelOffsetAutoCheck())
					{
						this.hierarchy.clearLevelOffsetDrilLLevel();
					}
				}
				else if (this.visible)
				{
					// Without native support, making the level visible walks the query view's
					// drill operations. It clears the condensation element of every operation
					// whose condensation member is a QvNode on this level. Hiding the level only
					// updates the flag.
					IQueryView queryView = (IQueryView)this.hierarchy.getCharacteristic().getSelector();
					IModifiableList drillOperations = queryView.getDrillOperations();
					Iterator iterator = ((List)drillOperations).iterator();
					while (iterator.hasNext())
					{
						IQvDrillOperation iQvDrillOperation = (IQvDrillOperation)iterator.next();
						IQvCharacteristicMember condensationMember = ((IQvDrillOperationInternal)iQvDrillOperation).getCondensationMember();
						if (condensationMember is QvNode)
						{
							QvNode node = (QvNode)condensationMember;
							// Compares references, so only nodes bound to this exact Level
							// instance match.
							if ((object)node.getLevel() == this)
							{
								((IQvDrillOperationInternal)iQvDrillOperation).setCondensationElement(null);
							}
						}
					}
				}
				// Raised once for each actual change, in both branches.
				this.raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		public virtual bool supportsNativeLevelVisibility()
		{
			return this.providerLevelVisibilitySupport != null;
		}

		#endregion

		#region IProviderObjectAccess Members

		public virtual object getProviderObject()
		{
			return this.providerLevel;
		}

		#endregion

		#region IComparable Members

		[LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(object o)
		{
			// Casts to ILevel, so passing an object that is not an ILevel throws
			// InvalidCastException.
			return this.compareTo((ILevel)o);
		}

		[HideFromJava]
		int IComparable.CompareTo(object o)
		{
			return this.compareTo(o);
		}

		#endregion
	}
}
