/*
 * Wraps a provider-level transient hierarchy condition and forwards key figure, operator, value
 * and interval calls to it unchanged, so those getters return whatever the provider holds. The
 * level restriction and the leaves-only flag work differently: each setter records the value
 * locally and also forwards it, and the getters answer from the local copies, not from the
 * provider. A new condition therefore reports level -1 and not restricted to leaves until those
 * setters are called, whatever the provider already holds.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies
{

	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyCondition"})]
	public class TransientHierarchyCondition : Object, ITransientHierarchyCondition
	{
		[LineNumberTable(new byte[]
		{
			159, 166, 232, 56,
			135, 231, 71, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TransientHierarchyCondition(IProviderTransientHierarchyCondition providerCondition)
		{
			this.levelRestriction = -1;
			this.restrictedToLeaves = false;
			this.providerCondition = providerCondition;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 172, 108
		})]
		public virtual void setKeyfigureName(string structureMember)
		{
			this.providerCondition.setKeyfigureName(structureMember);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(35)]
		public virtual string getKeyfigureName()
		{
			return this.providerCondition.getKeyfigureName();
		}

		[LineNumberTable(new byte[]
		{
			159, 182, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOperator(NumberOperator @operator)
		{
			this.providerCondition.setOperator(@operator);
		}

		[LineNumberTable(45)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual NumberOperator getOperator()
		{
			return this.providerCondition.getOperator();
		}

		public virtual void setValue(double value)
		{
			this.providerCondition.setValue(value);
		}

		public virtual void setInterval(double lowValue, double highValue)
		{
			// Both bounds are passed on as given, with no check here on their order.
			this.providerCondition.setInterval(lowValue, highValue);
		}

		[LineNumberTable(60)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getValue()
		{
			return this.providerCondition.getValue();
		}

		[LineNumberTable(65)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getLowValue()
		{
			return this.providerCondition.getLowValue();
		}

		[LineNumberTable(70)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getHighValue()
		{
			return this.providerCondition.getHighValue();
		}

		// Gives derived classes and the same assembly access to the wrapped provider object, which
		// holds the key figure, operator and values.
		protected internal virtual IProviderTransientHierarchyCondition getProviderCondition()
		{
			return this.providerCondition;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			33, 103, 108
		})]
		public virtual void setHierarchyLevelRestriction(int level)
		{
			this.levelRestriction = level;
			// The local field is set before forwarding, so if the provider call throws, the getter
			// already reports the new level.
			this.providerCondition.setHierarchyLevelRestriction(level);
		}

		public virtual int getHierarchyLevelRestriction()
		{
			return this.levelRestriction;
		}

		public virtual bool isRestrictedToLeaves()
		{
			return this.restrictedToLeaves;
		}

		[LineNumberTable(new byte[]
		{
			159, 118, 163, 103,
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setRestrictionOnLeaves(bool restrictToLeaves)
		{
			// The flag is stored locally and sent to the provider with the same value, which keeps
			// isRestrictedToLeaves in step with what the provider was told.
			int leavesOnly = restrictToLeaves ? 1 : 0;
			this.restrictedToLeaves = (leavesOnly != 0);
			this.providerCondition.setRestrictionOnLeaves(leavesOnly != 0);
		}

		private int levelRestriction;

		private bool restrictedToLeaves;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IProviderTransientHierarchyCondition providerCondition;
	}
}
