/*
 * Represents one editable row for a planning input: a variable, a characteristic or a plain name
 * paired with a value and the source that value comes from. Each constructor fixes once whether
 * value help is offered and may build a hierarchy list with a leading empty entry. Changing Source
 * keeps the previous source in FormerSource and re-raises the computed flags that pick how the row
 * is edited: a plain text box, a text box with value help, or a combo box of hierarchies.
 */
using BiExcelBase.ViewModels.Interfaces;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using GalaSoft.MvvmLight;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BiExcelBase.ViewModels.Models
{
	public class PlanningObjectEntry : ViewModelBase
	{
		private IVariableSourceType _source;
		private string _value;
		/// <summary>
		/// Decided once in the constructor; SupportsValueHelp widens it at read time for cell
		/// sources.
		/// </summary>
		private readonly bool _supportsValueHelp;

		public PlanningObjectEntry(CrVariable crVariable, IVariableSourceType source)
		{
			Variable  = crVariable;
			Name      = crVariable.GetDisplayName(CoDisplayUtils.CurrentKeyTextDisplay);
			Value     = crVariable.GetInputString();
			Source    = source;
			// The Source setter first copies the old, still null field into FormerSource, so this
			// line makes FormerSource equal the initial source until Source changes.
			FormerSource = source;

			if (crVariable.BicsVariable is IObjectVariable hierarchyVariable)
			{
				_supportsValueHelp = false;

				Hierarchies = new ObservableCollection<string>(GetHierarchyValues(hierarchyVariable));
				// Prepends an empty entry; for objects named H1 and H2 the list becomes "", "H1",
				// "H2".
				Hierarchies.Insert(0, string.Empty);
			}
			else
			{
				_supportsValueHelp = crVariable.BicsVariable.supportsValueHelp();
			}
		}

		/// <summary>
		/// Entries built from a characteristic always offer value help and have no hierarchy list.
		/// </summary>
		public PlanningObjectEntry(ICharacteristic characteristic, IVariableSourceType source, string value)
		{
			Characteristic = characteristic;
			Name      = CrBicsTextHelper.GetText(CoDisplayUtils.CurrentKeyTextDisplay, characteristic);
			Value     = value;
			Source    = source;
			FormerSource = source;
			_supportsValueHelp = true;
		}

		public PlanningObjectEntry(string name, IVariableSourceType source, string value, bool supportsValueHelp)
		{
			_supportsValueHelp = supportsValueHelp;
			Name      = name;
			Value     = value;
			Source    = source;
			FormerSource = source;
		}

		public PlanningObjectEntry(string name, IVariableSourceType source, string value, IEnumerable<string> hierarchyList)
		{
			_supportsValueHelp = false;
			Name      = name;
			Value     = value;
			Source    = source;
			FormerSource = source;

			Hierarchies = new ObservableCollection<string>(hierarchyList);
			Hierarchies.Insert(0, string.Empty);
		}

		private IEnumerable<string> GetHierarchyValues(IObjectVariable hierarchyVariable)
		{
			// Adapts the Java iterator of the variable's objects, takes each object's name and
			// materializes the names into a list.
			return IteratorAdapter.OfType<dramevel.ip.bi.@base.application.@base.IObject>(hierarchyVariable.getObjects())
				.Select(hierarchy => hierarchy.getName())
				.ToList();
		}

		public CrVariable Variable { get; }

		public ICharacteristic Characteristic { get; }

		public string Name { get; }

		public string Value
		{
			get { return _value; }
			// MvvmLight's Set stores the value and raises "Value" only when it differs from the
			// current one.
			set { Set(ref _value, value, false, "Value"); }
		}

		public IVariableSourceType FormerSource { get; private set; }

		public IVariableSourceType Source
		{
			get { return _source; }
			set
			{
				// Captured before Set and even when the same source is assigned again; after
				// assigning A and then B, FormerSource is A and Source is B.
				FormerSource = _source;
				Set(ref _source, value, false, "Source");

				// The computed flags depend on Source, so they are re-announced on every
				// assignment, not only on a real change.
				RaisePropertyChanged("ShowText");
				RaisePropertyChanged("ShowTextWithValueHelp");
				RaisePropertyChanged("ShowComboBox");
				RaisePropertyChanged("SupportsValueHelp");
			}
		}

		public ObservableCollection<string> Hierarchies { get; set; }

		/// <summary>
		/// Reads _source.Type, so every constructor needs a non-null source.
		/// </summary>
		public bool SupportsValueHelp => _supportsValueHelp || _source.Type == VariableSourceTypeEnum.Cell;

		/// <summary>
		/// With Members and a hierarchy list the combo box shows; with Members and no list, or with
		/// Cell, the text box with value help shows; Display or Link leave only the plain text box.
		/// </summary>
		public bool ShowText => !ShowComboBox && !ShowTextWithValueHelp;

		public bool ShowTextWithValueHelp => !ShowComboBox &&
			(_source.Type == VariableSourceTypeEnum.Cell ||
			 _source.Type == VariableSourceTypeEnum.Members);

		public bool ShowComboBox => Hierarchies != null && _source.Type == VariableSourceTypeEnum.Members;
	}
}
