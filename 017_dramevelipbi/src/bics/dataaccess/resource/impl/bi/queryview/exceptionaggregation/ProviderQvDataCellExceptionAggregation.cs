/*
 * Describes and holds the exception aggregation state of one query view data cell. The constructor
 * receives a map from group name to groups, each listing aggregation modes. Every query walks that
 * map key by key: it flattens the modes of all groups or of one group, regroups them per name, or
 * searches for the first group or mode matching a requested mode. Result order therefore follows
 * the map's key iteration. Mutable state is limited to the selected mode, whose setter raises
 * STATE_CHANGED through the EventSource base, and a lazily created characteristics list handed out
 * by reference.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java;
using java.math;
using java.text;
using java.lang;
using java.io;
using java.util;
using java.util.regex;
using java.util.zip;
using java.util.concurrent;
using dramevel.ip.bi.bics;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.@base;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellExceptionAggregationSupport",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellExceptionAggregationSupportDetails"
	})]
	public class ProviderQvDataCellExceptionAggregation : EventSource, IProviderQvDataCellExceptionAggregationSupport, IProviderQvDataCellExceptionAggregationSupportDetails
	{
		// Keyed by group name and held by reference. Every query reads each group through get on
		// its key, so the map must stay consistent while a query runs.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/exceptionaggregation/ProviderQvDataCellExceptionAggregationGroup;>;")]
		private Map aggreModeGroups;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IProviderQvDataCell providerQvDataCell;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ISessionAnchor sessionAnchor;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IProviderQvStructureMember member;

		// Holds whatever setExceptionAggregationMode last stored. The constructor assigns nothing
		// here.
		private DataCell.AggregationMode currentAggregationMode;

		// Created on first request by getExceptionAggregationCharacteristics and never replaced
		// afterwards.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		private List charsUsedInAggregationMode;

		public virtual IProviderQvStructureMember getMember()
		{
			return member;
		}

		

		[LineNumberTable(new byte[] {
			19, 102, 113, 101, 108,
			114, 102, 127, 1, 46,
			169, 242, 57, 232, 77
		})]
		[Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		private List groupToList(string exceptionAggregationGroup)
		{
			// A null group name collects the modes of every group; otherwise only groups whose
			// name matches contribute. Example: with groups A=[m1,m2] and B=[m3], "B" gives [m3]
			// and null gives [m1,m2,m3] in key order. A mode listed in two groups appears twice.
			ArrayList arrayList = new ArrayList();
			Iterator iterator = aggreModeGroups.keySet().iterator();
			while (iterator.hasNext())
			{
				ProviderQvDataCellExceptionAggregationGroup providerQvDataCellExceptionAggregationGroup = (ProviderQvDataCellExceptionAggregationGroup) aggreModeGroups.get((string) iterator.next());
				// Compares against the group's own getGroupName rather than the map key, and
				// contentEquals compares characters, not references.
				if (exceptionAggregationGroup == null || java.lang.String.instancehelper_contentEquals(exceptionAggregationGroup, java.lang.CharSequence.Cast(providerQvDataCellExceptionAggregationGroup.getGroupName())))
				{
					Iterator iterator2 = providerQvDataCellExceptionAggregationGroup.getAggreModes().iterator();
					while (iterator2.hasNext())
					{
						ProviderQvDataCellExceptionAggregationMode providerQvDataCellExceptionAggregationMode = (ProviderQvDataCellExceptionAggregationMode) iterator2.next();
						arrayList.add(providerQvDataCellExceptionAggregationMode.getAggregationMode());
					}
				}
			}
			return arrayList;
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/exceptionaggregation/ProviderQvDataCellExceptionAggregationGroup;>;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvDataCell;Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;)V")]
		[LineNumberTable(new byte[] {
			1, 104, 103, 103, 103,
			104
		})]
		public ProviderQvDataCellExceptionAggregation(Map aggregationModeGroups, IProviderQvDataCell providerQvDataCell, ISessionAnchor sessionAnchor, IProviderQvStructureMember member)
		{
			aggreModeGroups = aggregationModeGroups;
			this.providerQvDataCell = providerQvDataCell;
			this.sessionAnchor = sessionAnchor;
			this.member = member;
		}

		public virtual bool supportsExceptionAggregation()
		{
			return true;
		}

		[LineNumberTable(65)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		public virtual List getSupportedExceptionAggregationModes()
		{
			// Passing null makes groupToList flatten the modes of all groups.
			return groupToList(null);
		}

		[LineNumberTable(new byte[] {
			39, 103, 107
		})]
		public virtual void setExceptionAggregationMode(DataCell.AggregationMode exceptionAggregation)
		{
			// The value is stored before the event is raised, so listeners that call
			// getExceptionAggregationMode already see the new mode. The event fires even when the
			// same mode is set again.
			currentAggregationMode = exceptionAggregation;
			raiseEvent(EventTypes.STATE_CHANGED);
		}

		public virtual DataCell.AggregationMode getExceptionAggregationMode()
		{
			return currentAggregationMode;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		[LineNumberTable(new byte[] {
			50, 107, 139
		})]
		public virtual List getExceptionAggregationCharacteristics()
		{
			// Lazy creation, and the same list comes back on every call. Items a caller adds
			// therefore become this object's stored state.
			if (charsUsedInAggregationMode == null)
			{
				charsUsedInAggregationMode = new ArrayList();
			}
			return charsUsedInAggregationMode;
		}

		public override ISessionAnchor getSessionAnchor()
		{
			return sessionAnchor;
		}

		[LineNumberTable(new byte[] {
			63, 113, 101, 108, 114,
			103, 124, 9, 242, 61,
			232, 73
		})]
		public virtual int getMaxAllowedCharacterstics(DataCell.AggregationMode mode)
		{
			// Returns the maximum of the first group, in key order, that lists the mode. Matching
			// uses == on the mode values. If a mode sits in several groups, the first such group
			// decides.
			Iterator iterator = aggreModeGroups.keySet().iterator();
			while (iterator.hasNext())
			{
				ProviderQvDataCellExceptionAggregationGroup providerQvDataCellExceptionAggregationGroup = (ProviderQvDataCellExceptionAggregationGroup) aggreModeGroups.get((string) iterator.next());
				// Index-based walk that fetches getAggreModes() again at each step and for each
				// comparison.
				for (int i = 0; i < providerQvDataCellExceptionAggregationGroup.getAggreModes().size(); i++)
				{
					if (mode == ((ProviderQvDataCellExceptionAggregationMode) providerQvDataCellExceptionAggregationGroup.getAggreModes().get(i)).getAggregationMode())
					{
						return providerQvDataCellExceptionAggregationGroup.getMaxRefCharacteristics();
					}
				}
			}
			// Returns 0 when no group lists the requested mode.
			return 0;
		}

		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;>;")]
		[LineNumberTable(new byte[] {
			78, 102, 113, 101, 102,
			108, 115, 127, 2, 46,
			169, 233, 57, 232, 73
		})]
		public virtual Map getGroupAggregationModes()
		{
			// Builds a fresh HashMap with fresh lists. Callers can modify the result without
			// touching the groups, and its iteration order does not depend on the source map's
			// order.
			HashMap hashMap = new HashMap();
			Iterator iterator = aggreModeGroups.keySet().iterator();
			while (iterator.hasNext())
			{
				ArrayList arrayList = new ArrayList();
				string groupName = (string) iterator.next();
				ProviderQvDataCellExceptionAggregationGroup providerQvDataCellExceptionAggregationGroup = (ProviderQvDataCellExceptionAggregationGroup) aggreModeGroups.get(groupName);
				Iterator iterator2 = providerQvDataCellExceptionAggregationGroup.getAggreModes().iterator();
				while (iterator2.hasNext())
				{
					ProviderQvDataCellExceptionAggregationMode providerQvDataCellExceptionAggregationMode = (ProviderQvDataCellExceptionAggregationMode) iterator2.next();
					arrayList.add(providerQvDataCellExceptionAggregationMode.getAggregationMode());
				}
				// Keyed by the source map's key, whereas groupToList filters on getGroupName.
				hashMap.put(groupName, arrayList);
			}
			return hashMap;
		}

		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		[LineNumberTable(new byte[] {
			94, 113, 101, 108, 114,
			126, 109, 10, 232, 61,
			232, 73
		})]
		public virtual List getSupportedCharacteristics(DataCell.AggregationMode aggregationMode)
		{
			// Returns the characteristics list of the first mode entry equal to the requested
			// mode, searching groups in key order and modes in list order.
			Iterator iterator = aggreModeGroups.keySet().iterator();
			while (iterator.hasNext())
			{
				ProviderQvDataCellExceptionAggregationGroup providerQvDataCellExceptionAggregationGroup = (ProviderQvDataCellExceptionAggregationGroup) aggreModeGroups.get((string) iterator.next());
				Iterator iterator2 = providerQvDataCellExceptionAggregationGroup.getAggreModes().iterator();
				while (iterator2.hasNext())
				{
					ProviderQvDataCellExceptionAggregationMode providerQvDataCellExceptionAggregationMode = (ProviderQvDataCellExceptionAggregationMode) iterator2.next();
					if (providerQvDataCellExceptionAggregationMode.getAggregationMode() == aggregationMode)
					{
						return providerQvDataCellExceptionAggregationMode.getSupportedCharacteristics();
					}
				}
			}
			// A mode found in no group yields a new empty list rather than null.
			return new ArrayList();
		}

		public virtual IProviderQvDataCell getProviderQvDataCell()
		{
			return providerQvDataCell;
		}

		[LineNumberTable(new byte[] {
			125, 113, 102, 101, 108,
			24, 200
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/IProviderQvDataCellExceptionAggregationGroup;>;")]
		public virtual List getExceptionAggregationGroups()
		{
			// Collects the group objects themselves, not copies, in key order, typed as the public
			// group interface.
			Iterator iterator = aggreModeGroups.keySet().iterator();
			ArrayList arrayList = new ArrayList();
			while (iterator.hasNext())
			{
				string key = (string) iterator.next();
				arrayList.add((IProviderQvDataCellExceptionAggregationGroup) aggreModeGroups.get(key));
			}
			return arrayList;
		}

		
	}
}
