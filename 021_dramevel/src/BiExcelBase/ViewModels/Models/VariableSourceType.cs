/*
 * Names a source for a planning variable's value and translates its VariableSourceTypeEnum into
 * the planning configuration's reference type.
 */
using dramevel.ip.bi.pioneer.core.models;
using GalaSoft.MvvmLight;
using BiExcelBase.ViewModels.Interfaces;
using System;

namespace BiExcelBase.ViewModels.Models
{
	public class VariableSourceType : ViewModelBase, IVariableSourceType
	{
		public CrPlanningConfigEntry.CreReferenceType ReferenceType
		{
			get
			{
				// Members maps to Value and Link to Filter; any other enum value throws
				// ArgumentOutOfRangeException on each read.
				switch (Type)
				{
					case VariableSourceTypeEnum.Members: return CrPlanningConfigEntry.CreReferenceType.Value;
					case VariableSourceTypeEnum.Cell:    return CrPlanningConfigEntry.CreReferenceType.Cell;
					case VariableSourceTypeEnum.Display: return CrPlanningConfigEntry.CreReferenceType.DISPLAY;
					case VariableSourceTypeEnum.Link:    return CrPlanningConfigEntry.CreReferenceType.Filter;
					default: throw new ArgumentOutOfRangeException();
				}
			}
		}

		public string Name { get; set; }

		public VariableSourceTypeEnum Type { get; set; }
	}
}
