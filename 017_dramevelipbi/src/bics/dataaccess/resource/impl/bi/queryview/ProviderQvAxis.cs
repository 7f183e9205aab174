/*
 * Presents one query-view axis as a list of characteristic objects while keeping an RFC row table
 * of their integer IDs in step with it, row i holding the ID of element i. The constructor fills
 * the list from the table; the overridden list mutators then change table and list together. Axis
 * settings (hierarchy on/off, initial drill level, result alignment, zero suppression) are read
 * and written directly in a shared RFC structure. Each setter writes only when the value actually
 * changes, and then raises STATE_CHANGED.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using IKVM.Attributes;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisAggregationSupport",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisHierarchySupport",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisZeroSuppressionSupport"
	})]
	public class ProviderQvAxis : ObjectList, IProviderQvAxisAggregationSupport, IProviderQvAxis, IProviderQvAxisHierarchySupport, IProviderQvAxisZeroSuppressionSupport, IDestructible
	{
		// Row table of characteristic IDs, kept index-aligned with the list contents; set to null
		// by destroy.
		private IRfcTable characteristicIdList;

		// Axis settings structure shared by the getters and setters below.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcStructure state;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Axis axis;

		public ProviderQueryView queryView;

		[LineNumberTable(new byte[]
		{
			159,
			179,
			104,
			146,
			103,
			103,
			104,
			167,
			107,
			115,
			113,
			110,
			105,
			236,
			60,
			232,
			70
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderQvAxis(IRfcStructure axisState, IRfcTable characteristicIds, ProviderQueryView providerQueryView, Axis axisName)
		{
			// The list is set up before any element is added, with the row count as its initial
			// size.
			this.setup(providerQueryView.getSessionAnchor(), characteristicIds.size());
			this.characteristicIdList = characteristicIds;
			this.state = axisState;
			this.axis = axisName;
			this.queryView = providerQueryView;
			// The cursor starts at the first row and moves one row per iteration, so element i
			// comes from row i. base.add is used instead of this.add so that no second row is
			// appended for an ID that is already in the table.
			this.characteristicIdList.firstRow();
			for (int i = 0; i < this.characteristicIdList.size(); i++)
			{
				int id = this.characteristicIdList.getInt("ID");
				IProviderCharacteristic providerCharacteristic = this.queryView.getCharacteristic(id);
				base.add((object)providerCharacteristic);
				this.characteristicIdList.nextRow();
			}
		}

		[LineNumberTable((ushort)60), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isHierarchyActive()
		{
			return this.state.getBoolean("HIERARCHICAL");
		}

		[LineNumberTable((ushort)90), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getHierarchyDrillLevel()
		{
			return this.state.getInt("INITIAL_LOAD_LEVEL");
		}

		[LineNumberTable(new byte[]
		{
			56,
			113,
			112,
			134
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Alignment getResultAlignment()
		{
			// Only the stored value "2" maps to TOP; "1" and any other value give BOTTOM.
			string alignmentValue = this.state.getString("RESULT_ALIGNMENT");
			if (alignmentValue.Equals("2"))
			{
				return Alignment.TOP;
			}
			return Alignment.BOTTOM;
		}

		[LineNumberTable(new byte[]
		{
			160,
			122,
			117,
			147
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasZeroSuppression()
		{
			// The structure may lack this field; in that case the axis reports no zero suppression
			// rather than reading a missing field.
			return this.state.hasField("ZERO_SUPPRESSION") && this.state.getBoolean("ZERO_SUPPRESSION");
		}

		[LineNumberTable(new byte[]
		{
			159,
			125,
			67,
			108,
			113,
			139
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHierarchyState(bool state)
		{
			// Both sides become 0 or 1, so the write and the event happen only on a real change:
			// for example, setHierarchyState(true) while HIERARCHICAL is already true does
			// nothing.
			int requested = state ? 1 : 0;
			if ((this.isHierarchyActive() ? 1 : 0) != requested)
			{
				this.state.set("HIERARCHICAL", requested != 0);
				this.raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		[LineNumberTable(new byte[]
		{
			29,
			108,
			113,
			139
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHierarchyDrillLevel(int level)
		{
			if (this.getHierarchyDrillLevel() != level)
			{
				this.state.set("INITIAL_LOAD_LEVEL", level);
				this.raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		// Returns the axis itself, so edits made through the returned list go through the
		// overrides below and keep the row table in sync.
		public virtual List getCharacteristics()
		{
			return this;
		}

		[LineNumberTable(new byte[]
		{
			68,
			108,
			107,
			117,
			101,
			149,
			139
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setResultAlignment(Alignment position)
		{
			// Writes "2" for TOP and "1" for anything else, the inverse of the mapping in
			// getResultAlignment.
			if (position != this.getResultAlignment())
			{
				if (position == Alignment.TOP)
                {
                    this.state.set("RESULT_ALIGNMENT", "2");
                }
				else
				{
					this.state.set("RESULT_ALIGNMENT", "1");
				}
				this.raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		public virtual Axis getAxisName()
		{
			return this.axis;
		}

		[LineNumberTable(new byte[]
		{
			91,
			103,
			102,
			108,
			118,
			139
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override object set(int index, object element)
		{
			ProviderInfoObject providerInfoObject = (ProviderInfoObject)element;
			object result;
			// A null element changes neither the table nor the list and returns null.
			if (providerInfoObject != null)
			{
				// Overwrites the ID in the existing row at the same index before the list slot is
				// replaced.
				this.characteristicIdList.setRow(index);
				this.characteristicIdList.set("ID", providerInfoObject.getId());
				result = base.set(index, element);
			}
			else
			{
				result = null;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			105,
			103,
			102,
			108,
			108,
			118,
			136
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void add(int index, object element)
		{
			ProviderInfoObject providerInfoObject = (ProviderInfoObject)element;
			// A null element is ignored without any error; otherwise a row is inserted at the same
			// index as the list entry, keeping both sequences aligned.
			if (providerInfoObject != null)
			{
				this.characteristicIdList.insertRow(index);
				this.characteristicIdList.setRow(index);
				this.characteristicIdList.set("ID", providerInfoObject.getId());
                base.add(index, element);
			}
		}

		[LineNumberTable(new byte[]
		{
			119,
			103,
			102,
			107,
			107,
			118,
			104,
			130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool add(object element)
		{
			ProviderInfoObject providerInfoObject = (ProviderInfoObject)element;
			bool result;
			if (providerInfoObject != null)
			{
				// The cursor must move to the new last row before the ID is written, or the value
				// would land in whatever row was current.
				this.characteristicIdList.appendRow();
				this.characteristicIdList.lastRow();
				this.characteristicIdList.set("ID", providerInfoObject.getId());
                base.add(element);
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160,
			71,
			108,
			130,
			108
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override object remove(int index)
		{
			object result;
			// An index at or past the end returns null with no change; otherwise the row and the
			// list entry at that index are both removed.
			if (this.size() <= index)
			{
				result = null;
			}
			else
			{
				this.characteristicIdList.removeRow(index);
				result = base.remove(index);
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160,
			83,
			104,
			103,
			108,
			104,
			130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool remove(object element)
		{
			// Uses the list position to find the matching row; an element that is not present
			// returns false.
			int index = this.indexOf(element);
			bool result;
			if (index >= 0)
			{
				this.characteristicIdList.removeRow(index);
				base.remove(index);
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160,
			97,
			107,
			102
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void clear()
		{
			// Empties the row table and the list together, so they stay aligned at size zero.
			this.characteristicIdList.clear();
			base.clear();
		}

		public override void destroy()
		{
			this.characteristicIdList = null;
		}

		public virtual bool supportsAggregation()
		{
			return true;
		}

		[LineNumberTable(new byte[]
		{
			159,
			81,
			163,
			127,
			2,
			113,
			139
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setZeroSuppression(bool active)
		{
			int requested = active ? 1 : 0;
			// The value is written only when the field exists, so structures without
			// ZERO_SUPPRESSION ignore this setter.
			if ((this.hasZeroSuppression() ? 1 : 0) != requested && this.state.hasField("ZERO_SUPPRESSION"))
			{
				this.state.set("ZERO_SUPPRESSION", requested != 0);
				this.raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
	}
}
