/*
 * Carries the options for a detail access on a result set, for one characteristic. The options are
 * whether conditions apply, the hierarchy drill level, whether result and focus nodes are left
 * out, and a list of focus members. A caller builds the context for one characteristic, which is
 * fixed from then on. The caller changes the options through the setters and reads them back
 * through the matching getters.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset
{
    [Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext"})]
	public class INARsDetailAccessCharacteristicContext : java.lang.Object, IProviderRsDetailAccessCharacteristicContext
	{
		internal bool conditionsApplied;

		internal int drillLevel;

		internal bool resultAndFocusNodesOmitted;

		internal List focusMembers;

		internal IProviderQvCharacteristic characteristic;

		[LineNumberTable(new byte[]
		{
			159,
			174,
			232,
			50,
			135,
			135,
			167,
			235,
			72,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public INARsDetailAccessCharacteristicContext(IProviderQvCharacteristic characteristic)
		{
			// The starting state has conditions not applied, drill level 0, and result and focus
			// nodes kept; the focus list starts empty rather than null, so callers can add to it
			// at once.
			this.conditionsApplied = false;
			this.drillLevel = 0;
			this.resultAndFocusNodesOmitted = false;
			this.focusMembers = new ArrayList();
			this.characteristic = characteristic;
		}

		public virtual List getFocusMembers()
		{
			// Returns the live list and there is no setter, so focus members are added or removed
			// by writing into this list directly.
			return this.focusMembers;
		}

		public virtual bool omitResultAndFocusNodes()
		{
			return this.resultAndFocusNodesOmitted;
		}

		public virtual int getHierarchyDrillLevel()
		{
			return this.drillLevel;
		}

		public virtual IProviderQvCharacteristic getCharacteristic()
		{
			return this.characteristic;
		}

		public virtual void setHierarchyDrillLevel(int level)
		{
			// Any int is stored as given, negative values included; no range check is made here.
			this.drillLevel = level;
		}

		public virtual void setOmitResultAndFocusNodes(bool omit)
		{
			this.resultAndFocusNodesOmitted = omit;
		}

		public virtual bool applyConditions()
		{
			return this.conditionsApplied;
		}

		public virtual void setApplyConditions(bool applyConditions)
		{
			this.conditionsApplied = applyConditions;
		}
	}
}
