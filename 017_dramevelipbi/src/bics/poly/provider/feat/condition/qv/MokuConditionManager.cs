/*
 * Keeps the list of conditions set on a query view and decides, from the view's static condition
 * capabilities, how they reach the backend. checkCondition rates a new condition: it flags
 * competition with conditions already held and unselected measures when hidden measures are
 * unsupported. Otherwise it reports the converted condition's own state. getRelevantPolyConditions
 * converts the held conditions and then folds, appends or drops each result. It uses
 * conditionsCanBeMerged to decide whether a condition can be folded into the first one.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.compare;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.qv;

namespace dramevel.ip.bi.bics.poly.provider.feat.condition.qv
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.feat.condition.qv.IMokuConditionManager"
	})]
	public class MokuConditionManager : java.lang.Object, IMokuConditionManager
	{
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			63,
			113,
			194,
			127,
			11,
			162,
			113,
			177,
			127,
			1,
			194,
			113,
			194
		})]
		public static bool conditionsCanBeMerged(IPolyMeasureFilter originalCondition, IPolyMeasureFilter conditionToBeMerged)
		{
			// Only a condition with exactly one drill context dimension can be merged, because the
			// merge adds that single dimension to the original's list.
			if (conditionToBeMerged.getDrillContextDimensions().size() != 1)
			{
				return false;
			}
			if (!(originalCondition.getFilter().getFilterFunction() is IPolyFilterCompare) || !(conditionToBeMerged.getFilter().getFilterFunction() is IPolyFilterCompare))
			{
				return false;
			}
			IPolyFilterCompare filterCompare = (IPolyFilterCompare)originalCondition.getFilter().getFilterFunction();
			IPolyFilterCompare filterCompare2 = (IPolyFilterCompare)conditionToBeMerged.getFilter().getFilterFunction();
			// Only TOP and BOTTOM on the original are mergeable, and the second condition must use
			// the same operator and an equal value. TOP 5 with TOP 5 gives true; TOP 5 with TOP
			// 10, or with BOTTOM 5, gives false.
			if (filterCompare.getOperator() != PolyFilterCompareOperator.TOP && filterCompare.getOperator() != PolyFilterCompareOperator.BOTTOM)
			{
				return false;
			}
			if (filterCompare.getOperator() != filterCompare2.getOperator())
			{
				return false;
			}
			return filterCompare.getValue().Equals(filterCompare2.getValue());
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			12,
			112,
			162,
			125,
			112,
			108,
			226,
			61,
			232,
			72
		})]
		private bool isCompetition(IMokuQvCondition newCondition)
		{
			if (this.getConditions().isEmpty())
			{
				return false;
			}
			Iterator iterator = this.getConditions().iterator();
			while (iterator.hasNext())
			{
				IProviderQvCondition conditionInList = (IProviderQvCondition)iterator.next();
				// When the backend supports multiple ranks, nothing counts as competition, so this
				// returns false in that case.
				if (!this.getCapabilities().supportsMultipleRanks() && newCondition.isCompetition(conditionInList))
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(29)]
		private IPolyCapabilitiesStaticCondition getCapabilities()
		{
			return this.qv.getStaticCapabilities().getConditionCapabilities();
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/condition/IProviderQvCondition;>;")]
		public virtual List getConditions()
		{
			// Returns the live list, not a copy, so changes made through it affect this manager
			// directly. Each entry must be an IMokuQvCondition, because getRelevantPolyConditions
			// casts every element to that type.
			return this.conditions;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			166,
			8,
			171,
			103
		})]
		public MokuConditionManager(IMokuQueryView qv)
		{
			this.conditions = new ArrayList();
			this.qv = qv;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			181,
			107,
			139,
			135,
			108,
			166,
			112,
			125,
			119,
			123,
			230,
			61,
			232,
			72,
			104
		})]
		public virtual Condition.ConditionState checkCondition(IProviderQvCondition providerCondition)
		{
			if (!(providerCondition is IMokuQvCondition))
			{
				// Only IMokuQvCondition instances can be checked; any other provider condition, or
				// null, raises IllegalArgumentException.
				throw Throwable.__unmap(new IllegalArgumentException());
			}
			IMokuQvCondition newCondition = (IMokuQvCondition)providerCondition;
			if (this.isCompetition(newCondition))
			{
				return Condition.ConditionState.COMPETITION;
			}
			// Without hidden-measure support, every measure that a data cell condition refers to
			// must be in the measure structure's selection. The first measure found missing gives
			// LIST_GEOMETRY.
			if (!this.getCapabilities().supportsHiddenMeasures())
			{
				Iterator iterator = newCondition.getDataCellConditions().iterator();
				while (iterator.hasNext())
				{
					IProviderQvDataCellCondition dataCellCondition = (IProviderQvDataCellCondition)iterator.next();
					IProviderQvStructureMember dataCellMember = dataCellCondition.getDataCell().getStructureMember(this.qv.getMeasureStructure());
					if (!this.qv.getMeasureStructure().getMembersInSelectionState().contains(dataCellMember))
					{
						return Condition.ConditionState.LIST_GEOMETRY;
					}
				}
			}
			IMokuCondition polyCondition = newCondition.toPolyCondition();
			return polyCondition.getState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyMeasureFilter;>;")]
		[LineNumberTable(new byte[]
		{
			29,
			102,
			103,
			120,
			104,
			135,
			139,
			105,
			197,
			112,
			159,
			5,
			115,
			122,
			229,
			69,
			112,
			233,
			42,
			235,
			91
		})]
		public virtual List getRelevantPolyConditions()
		{
			ArrayList newRelevantPolyConditionList = new ArrayList();
			List mokuConditionList = this.conditions;
			Iterator i = mokuConditionList.iterator();
			while (i.hasNext())
			{
				IMokuQvCondition mokuCondition = (IMokuQvCondition)i.next();
				IMokuCondition polyCondition = mokuCondition.toPolyCondition();
				if (polyCondition != null)
				{
					// Example with both multiple-context and multiple-condition support: TOP 5 on
					// A is added first, and TOP 5 on B then folds B into the first filter's
					// context dimensions. A later BOTTOM 3 is appended as a second entry.
					if (((List)newRelevantPolyConditionList).isEmpty())
					{
						((List)newRelevantPolyConditionList).add(polyCondition);
					}
					else if (this.getCapabilities().supportsMultipleContextDimensions() && ((List)newRelevantPolyConditionList).size() == 1 && MokuConditionManager.conditionsCanBeMerged((IPolyMeasureFilter)((List)newRelevantPolyConditionList).get(0), polyCondition))
					{
						// Adds the new condition's single context dimension to the first filter's
						// list instead of adding a second filter. Merging is tried only while the
						// list holds exactly one entry.
						List currentContextDims = ((IPolyMeasureFilter)((List)newRelevantPolyConditionList).get(0)).getDrillContextDimensions();
						currentContextDims.add(polyCondition.getDrillContextDimensions().get(0));
					}
					else if (this.getCapabilities().supportsMultipleConditions())
					{
						((List)newRelevantPolyConditionList).add(polyCondition);
					}
				}
			}
			// Conditions that convert to null are skipped. Without multiple-condition support, any
			// condition after the first that cannot be merged is dropped.
			return newRelevantPolyConditionList;
		}

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/condition/IProviderQvCondition;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List conditions;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuQueryView qv;
	}
}
