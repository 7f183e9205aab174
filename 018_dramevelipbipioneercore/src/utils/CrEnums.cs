/*
 * Serializable enums for prompt display, the variable prompt choice, query view state, info field
 * kinds, value types and grid properties.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.utils {
	[Serializable]
	public enum CrePromptShown {
		No = 0,
		Single = 1,
		All = 2,
		Launcher = 3,
		Api = 4
	}

	/// <summary>
	/// Yes is 0, so the default value is Yes.
	/// </summary>
	[Serializable]
	public enum CreWithVariablePrompt {
		Yes = 0,
		No = 1
	}

	[Serializable]
	public enum CrQueryViewStateEnum {
		UnsubmittedVariables = 0
	}

	/// <summary>
	/// Explicit numbers from 0 to 30 with no gaps.
	/// </summary>
	[Serializable]
	public enum CreInfoFieldType {
		CreatedAt = 0,
		CreatedBy = 1,
		DataSourceName = 2,
		InfoProviderName = 3,
		InfoProviderTechName = 4,
		EffectiveFilters = 5,
		KeyDate = 6,
		LastChangedBy = 7,
		LastChangedAt = 8,
		LastDataUpdate = 9,
		LastDataUpdateMaximum = 10,
		LastRefreshedAt = 11,
		LogonUser = 12,
		Name = 13,
		QueryCreatedBy = 14,
		QueryCreatedAt = 15,
		QueryLastChangedBy = 16,
		QueryLastChangedAt = 17,
		QueryName = 18,
		QueryTechName = 19,
		QueryLastRefreshedAt = 20,
		System = 21,
		User = 22,
		WorkbookName = 23,
		Variables = 24,
		PlanningModel = 25,
		PlanningEnvironment = 26,
		CustomAppContext = 27,
		WorkbookDescription = 28,
		LogonLanguage = 29,
		ServerListSorting = 30
	}

	/// <summary>
	/// Values are explicit and not in declared order. Number is 16, with Integer to Unit at 17 to
	/// 20; DateTime is 32, with Date to Interval at 33 to 36; Percentage to Array sit at 5 to 8.
	/// </summary>
	[Serializable]
	public enum CreValueType {
		Unknown = 0,
		Bool = 1,
		Number = 16,
		Integer = 17,
		Double = 18,
		Currency = 19,
		Unit = 20,
		DateTime = 32,
		Date = 33,
		Time = 34,
		TimeStamp = 35,
		Interval = 36,
		Percentage = 5,
		String = 6,
		ExcelValue = 7,
		Array = 8
	}

	[Serializable]
	public enum CrePropertyModelItemGrid
	{
		DisplayRepeatedText,
		ScalingFactorsVisible,
		RenderHierarchyNodes,
		HierachyIndentInColumns,
		RowHeaderVisible,
		ColumnHeaderVisible,
		DataCellsVisible
	}
}
