/*
 * View-model for one dimension slot of a location picker. It holds an option list, the chosen
 * option, an optional list of lines and a chosen characteristic member. One constructor builds
 * options from a single characteristic, another from a table design manager's added lines and
 * presentations, and a private one builds placeholder data. ChangeSelection, reached through
 * OptionDropDownChangedCommand, interprets a picked option: location keys set or clear the member
 * and leave line mode, while other entries fill the line list and turn LineMode on. LineMode in
 * turn decides what SingleDimensionMemberId returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using BiControls.Models.Enums;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.utils;
using GalaSoft.MvvmLight.CommandWpf;
using java.lang;
using IObject = dramevel.ip.bi.@base.application.@base.IObject;

namespace BiControls.Models
{
    /// <summary>
    /// Serializable, but the event and both BI objects are excluded, so after deserialization
    /// Characteristic and CharacteristicMember are null while the string state keeps its values.
    /// </summary>
    [Serializable]
    public class SingleDimensionMember : INotifyPropertyChanged
    {
        /// <summary>
        /// Prefix of the option keys built for characteristic and attribute presentation sublists
        /// in the table-design constructor.
        /// </summary>
        public const string PRESENTATION_KEY_PREFIX = "Presentation_";

        private string _memberValue;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private bool _lineMode;

        /// <summary>
        /// True when the selection is a line or presentation rather than a member; it switches
        /// SingleDimensionMemberId to the selected line's text.
        /// </summary>
        public bool LineMode
        {
            get { return _lineMode; }
            set
            {
                if (_lineMode != value)
                {
                    _lineMode = value;
                    OnPropertyChanged(nameof(LineMode));
                }
            }
        }

        [NonSerialized]
        private IQvCharacteristicMember _characteristicMember;

        [NonSerialized]
        private IQvCharacteristic _characteristic;

        public IQvCharacteristic Characteristic
        {
            get => _characteristic;
            set => _characteristic = value;
        }

        /// <summary>
        /// Setting the member also refreshes MemberValue, from its display string or to empty for
        /// null; no change notification is raised for this property itself.
        /// </summary>
        public IQvCharacteristicMember CharacteristicMember
        {
            get => _characteristicMember;
            set
            {
                _characteristicMember = value;
                if (_characteristicMember != null)
                {
                    MemberValue = _characteristicMember.getDisplayString();
                }
                else
                {
                    MemberValue = string.Empty;
                }
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private string _dimensionText;

        /// <summary>
        /// Read-only and without change notification; set by the constructors and, for a
        /// characteristic picked later, by ChangeSelection.
        /// </summary>
        public string DimensionText
        {
            get => _dimensionText;
        }

        public string MemberValue
        {
            get { return _memberValue; }
            // Only the member setter and ChangeSelection change it, and a notification is raised
            // only on an actual change.
            private set
            {
                if (_memberValue != value)
                {
                    _memberValue = value;
                    OnPropertyChanged(nameof(MemberValue));
                }
            }
        }

        private ObservableCollection<DropDownEntry> _optionDropDownSource;

        private DropDownEntry _optionDropDownItem;

        public ObservableCollection<DropDownEntry> OptionDropDownSource
        {
            get => _optionDropDownSource;
            set
            {
                if (_optionDropDownSource != value)
                {
                    _optionDropDownSource = value;
                    OnPropertyChanged(nameof(OptionDropDownSource));
                }
            }
        }

        public DropDownEntry OptionDropDownItem
        {
            get => _optionDropDownItem;
            set
            {
                if (_optionDropDownItem != value)
                {
                    _optionDropDownItem = value;
                    OnPropertyChanged(nameof(OptionDropDownItem));
                }
            }
        }

        private ObservableCollection<DropDownEntry> _lineDropDownSource;

        public ObservableCollection<DropDownEntry> LineDropDownSource
        {
            get => _lineDropDownSource;
            // Replacing the collection raises no notification; ChangeSelection instead clears and
            // refills the existing instance so bound views see the change.
            set => _lineDropDownSource = value;
        }

        DropDownEntry _selectedLine;

        public DropDownEntry SelectedLine
        {
            get => _selectedLine;
            set
            {
                if (_selectedLine != value)
                {
                    _selectedLine = value;
                    OnPropertyChanged(nameof(SelectedLine));
                }
            }
        }

        /// <summary>
        /// Builds options for one characteristic with the selector shown; the label becomes the
        /// localized "Measures" for a structure that contains key figures.
        /// </summary>
        public SingleDimensionMember(IQvCharacteristic characteristic)
        {
            IsEnabled = true;
            IsSelectorVisible = true;

            _characteristic = characteristic;
            var characteristicText = ((IObject)Characteristic).getText();
            if (Characteristic is IQvStructure structure && structure.containsKeyfigures())
            {
                characteristicText =
                    CoLanguageOptions.GetLocalizedText("ttp.RuleEdit.Measures", "Measures");
            }
            _dimensionText = characteristicText;
            OptionDropDownSource = new ObservableCollection<DropDownEntry>()
            {
                new DropDownEntry(RuleLocationType.AllMembers.ToString(),
                    CoLanguageOptions.GetLocalizedText("lbl.TableFormat.AllMembers", "All Members"), characteristic),
                new DropDownEntry(RuleLocationType.Member.ToString(),
                    CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.Member", "Member"), characteristic)
            };
            // A Total option, whose payload is the result member, is added only for a
            // non-structure whose result is not hidden; a structure gets just All Members and
            // Member.
            if (!characteristic.isStructure() && characteristic.getResultVisibility() != Visibility.HIDDEN)
            {
                var totalMember = characteristic.getResultMember();

                OptionDropDownSource.Add(new DropDownEntry(RuleLocationType.Total.ToString(),
                    CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.Total", "Total"), totalMember));
            }
            // The All Members entry was added above, so First finds it and the slot starts on All
            // Members.
            OptionDropDownItem = OptionDropDownSource.First(x => x.Key.Equals(RuleLocationType.AllMembers.ToString()));
        }

        /// <summary>
        /// Builds options for a table-design axis: no member selector, a "None" entry under the
        /// AllMembers key, then new-line and presentation groups whose payloads are sublists later
        /// copied into LineDropDownSource.
        /// </summary>
        public SingleDimensionMember(string text, ITableDesignManager tableDesignManager, TdAxis axis)
        {
            IsEnabled = true;
            IsSelectorVisible = false;

            _dimensionText = text;
            LineMode = false;
            OptionDropDownSource = new ObservableCollection<DropDownEntry>()
            {
                new DropDownEntry(RuleLocationType.AllMembers.ToString(),
                    CoLanguageOptions.GetLocalizedText("lbl.TableFormat.None", "None"))
            };

            var operations = tableDesignManager.getOperations();
            // Add-line operations are walked in reverse list order, so the line list shows them
            // last to first.
            var i = operations.getSubList(TdOperationGroupType.ADD_LINE).reverseIterator();

            LineDropDownSource = new ObservableCollection<DropDownEntry>();

            var newLineList = new ObservableCollection<DropDownEntry>();
            while (i.hasNext())
            {
                // no ?, cast to ITableDesignOperationAddLine shall not return null
                var operation = (ITableDesignOperationAddLine) i.next();
                // Only active, present operations on this same axis become lines, labelled by
                // their description if they have one, else by their name.
                if (operation.isActive() == true && operation.isPresent() == true &&
                    axis.Equals(operation.getAxis()) == true)
                {
                    newLineList.Add(new DropDownEntry(operation.getId(),
                        operation.hasDescription() != false
                            ? operation.getDescription()
                            : operation.getName(), operation));
                }
            }
            // The New Line option appears only when at least one line qualified; its payload is
            // the whole line list.
            if (newLineList.Count > 0)
            {
                OptionDropDownSource.Add(new DropDownEntry(RuleLocationType.NewLine.ToString(),
                    CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.NewLine", "New Line"), newLineList));
            }

            // Presentation groups come from the characteristics on the opposite axis.
            var characteristics = tableDesignManager.getQueryView()
                .getAxis(axis.opposite().toAxis()).getCharacteristics();

            for (int characteristicIndex = 0; characteristicIndex < characteristics.size(); characteristicIndex++)
            {
                var characteristic = (IQvCharacteristic)characteristics.get(characteristicIndex);
                
                string subListText = characteristic.getText();
                if (characteristic is IQvStructure structure && structure.containsKeyfigures())
                {
                    subListText = CoLanguageOptions.GetLocalizedText("ttp.RuleEdit.Measures", "Measures");
                }

                newLineList = new ObservableCollection<DropDownEntry>();
                AddCharacteristicPresentations(tableDesignManager, characteristic, newLineList);

                // One option per characteristic is added even when its sublist stayed empty; a
                // characteristic named X gives the key Presentation_X.
                OptionDropDownSource.Add(new DropDownEntry(PRESENTATION_KEY_PREFIX + characteristic.getName(),
                    subListText, newLineList));

                var attributes = characteristic.getResultSetAttributes();
                if (attributes != null)
                {
                    for (int j = 0; j < attributes.size(); j++)
                    {
                        var attribute = (IQvAttribute)attributes.get(j);
                        newLineList = new ObservableCollection<DropDownEntry>();

                        AddAttributePresentations(tableDesignManager, characteristic, attribute, newLineList);

                        // Attribute keys also carry the attribute and characteristic names, e.g.
                        // attribute A of X gives Presentation_A_X, so same-named attributes of
                        // different characteristics get distinct keys.
                        OptionDropDownSource.Add(new DropDownEntry(PRESENTATION_KEY_PREFIX
                                                                   + attribute.getName() + "_"
                                                                   + characteristic.getName(),
                            attribute.getText(), newLineList));
                    }
                }
            }

            // The slot ends on the "None" entry, the only one under the AllMembers key.
            OptionDropDownItem = OptionDropDownSource.First(x => x.Key.Equals(RuleLocationType.AllMembers.ToString()));
        }

        /// <summary>
        /// Creation of test data, no valid instance
        /// </summary>
        private SingleDimensionMember(string text, IEnumerable<string> options, IEnumerable<string> items)
        {
            IsEnabled = true;
            LineMode = false;

            _dimensionText = text;
            // One counter numbers both lists, so options a and b with item c get KEY_1, KEY_2 and
            // KEY_3.
            int key = 1;
            OptionDropDownSource = new ObservableCollection<DropDownEntry>();
            foreach (var option in options)
            {
                OptionDropDownSource.Add(new DropDownEntry("KEY_" + key++, option));
            }
            LineDropDownSource = new ObservableCollection<DropDownEntry>();
            if (items != null)
            {
                foreach (var option in items)
                {
                    LineDropDownSource.Add(new DropDownEntry("KEY_" + key++, option));
                }
            }

            // Supplying any items starts in line mode with the member selector hidden; no option
            // is preselected here.
            LineMode = LineDropDownSource.Count > 0;
            IsSelectorVisible = !LineMode;
        }

        /// <summary>
        /// Public entry to the placeholder constructor for design-time data; items may be left
        /// null.
        /// </summary>
        public static SingleDimensionMember CreateDummyForDesignViewModel(string text, IEnumerable<string> options,
            IEnumerable<string> items = null)
        {
            return new SingleDimensionMember(text, options, items);
        }

        private void AddCharacteristicPresentations(ITableDesignManager tableDesignManager,
            IQvCharacteristic characteristic, ObservableCollection<DropDownEntry> subList)
        {
            // Each result-set presentation that is a Presentation yields a matrix-built
            // characteristic presentation. Only key and text presentations are added, keyed Key_
            // or Text_ plus the characteristic name. Without a matrix, the sublist stays empty.
            var it = characteristic.getPresentationsForType(PresentationType.RESULT_SET).iterator();
            while (it.hasNext())
            {
                var currentPresentation = it.next() as Presentation;
                var tableDesignMatrix = tableDesignManager.getMatrix();
                if (currentPresentation != null && tableDesignMatrix != null)
                {
                    var l2 = tableDesignMatrix.createCharacteristicPresentation(characteristic,
                        currentPresentation);
                    if (currentPresentation.isKeyPresentation())
                    {
                        subList.Add(
                            new DropDownEntry(
                                "Key_" + characteristic.getName(),
                                CoLanguageOptions.GetLocalizedText("mni.selector.DisplayName", "Key"), l2));
                    }
                    else if (currentPresentation.isTextPresentation())
                    {
                        subList.Add(
                            new DropDownEntry(
                                "Text_" + characteristic.getName(),
                                CoLanguageOptions.GetLocalizedText("mni.selector.DisplayCaption", "Text"), l2));
                    }
                }
            }
        }

        private void AddAttributePresentations(ITableDesignManager tableDesignManager,
            IQvCharacteristic characteristic, IQvAttribute attribute, ObservableCollection<DropDownEntry> subList)
        {
            // Works like the characteristic version but reads the attribute's presentations, and
            // its keys also carry the attribute name, e.g. Key_A_X.
            var it = attribute.getPresentationsForType(PresentationType.RESULT_SET).iterator();
            while (it.hasNext())
            {
                var currentPresentation = it.next() as Presentation;
                var tableDesignMatrix = tableDesignManager.getMatrix();
                if (currentPresentation != null && tableDesignMatrix != null)
                {
                    var l2 = tableDesignMatrix.createCharacteristicAttributePresentation(characteristic, attribute,
                        currentPresentation);

                    if (currentPresentation.isKeyPresentation())
                    {
                        subList.Add(
                            new DropDownEntry(
                                "Key_" + attribute.getName() + "_" + characteristic.getName(),
                                CoLanguageOptions.GetLocalizedText("mni.selector.DisplayName", "Key"), l2));
                    }
                    else if (currentPresentation.isTextPresentation())
                    {
                        subList.Add(
                            new DropDownEntry(
                                "Text_" + attribute.getName() + "_" + characteristic.getName(),
                                CoLanguageOptions.GetLocalizedText("mni.selector.DisplayCaption", "Text"), l2));
                    }
                }
            }
        }

        /// <summary>
        /// Command handler; the result flag from ChangeSelection is discarded.
        /// </summary>
        private void ExcecuteOptionChangedCommand(DropDownEntry downEntry)
        {
            ChangeSelection(downEntry);
        }

        /// <summary>
        /// Returns false only for a null entry; every other entry is handled and returns true.
        /// </summary>
        public bool ChangeSelection(DropDownEntry downEntry)
        {
            if (downEntry == null)
            {
                return false;
            }

            // A key naming a RuleLocationType other than NewLine selects a member mode; NewLine,
            // presentation and other keys go to the line-mode branch below.
            if (System.Enum.TryParse(downEntry.Key, out RuleLocationType ruleLocationType)
                && !ruleLocationType.Equals(RuleLocationType.NewLine))
            {
                if (LineDropDownSource != null)
                {
                    // Leaving line mode empties the line list in place.
                    LineDropDownSource.Clear();
                }

                switch (ruleLocationType)
                {
                    case RuleLocationType.Member:
                        LineMode = false;
                        // When a characteristic is already set, Member only leaves line mode and
                        // keeps the current member. Otherwise the entry's payload must be a
                        // QvCharacteristic; its first member is taken, and the label and id are
                        // derived as in the first constructor.
                        if (Characteristic == null)
                        {
                            _characteristic = (QvCharacteristic)downEntry.BicsObject;
                            CharacteristicMember = (IQvCharacteristicMember)_characteristic.getMembers().get(0);
                            var characteristicText = ((IObject)Characteristic).getText();
                            if (Characteristic is IQvStructure structure && structure.containsKeyfigures())
                            {
                                characteristicText =
                                    CoLanguageOptions.GetLocalizedText("ttp.RuleEdit.Measures", "Measures");
                            }
                            _dimensionText = characteristicText;
                            SingleDimensionMemberId = _dimensionText;
                            MemberValue = CharacteristicMember.getDisplayString();
                        }
                        break;
                    case RuleLocationType.Total:
                        LineMode = false;
                        // The payload is the result member stored by the first constructor;
                        // MemberValue is then switched from its display string to its text.
                        CharacteristicMember = (IQvCharacteristicMember)downEntry.BicsObject;
                        MemberValue = CharacteristicMember.getText();
                        OptionDropDownItem = downEntry;
                        break;
                    case RuleLocationType.AllMembers:
                        LineMode = false;
                        // Clearing the member blanks MemberValue through the member setter.
                        CharacteristicMember = null;
                        OptionDropDownItem = downEntry;
                        break;
                }

                return true;
            }

            // Only a list payload refills the lines; entries are copied one by one, so the bound
            // collection instance stays the same.
            if (downEntry.BicsObject != null && downEntry.BicsObject is ObservableCollection<DropDownEntry>)
            {
                LineDropDownSource.Clear();
                foreach (DropDownEntry entry in downEntry.BicsObject as ObservableCollection<DropDownEntry>)
                {
                    LineDropDownSource.Add(entry);
                }
            }

            // Line mode is entered even when nothing was copied, e.g. for an entry whose payload
            // is not a list.
            LineMode = true;
            return true;
        }

        public string SingleDimensionMemberId
        {
            get
            {
                // In line mode the id is the selected line's display text, which is null when no
                // line is chosen; otherwise it is the stored id or empty.
                if (LineMode)
                {
                    return SelectedLine?.DisplayValue;
                }

                if (!string.IsNullOrEmpty(_singleDimensionMemberId))
                {
                    return _singleDimensionMemberId;
                }

                return string.Empty;
            }
            set => _singleDimensionMemberId = value;
        }

        /// <summary>
        /// A new RelayCommand is created on each read of this property.
        /// </summary>
        public ICommand OptionDropDownChangedCommand =>
                new RelayCommand<DropDownEntry>(ExcecuteOptionChangedCommand);

        private string _singleDimensionMemberId;

        private bool _isEnabled;
        private bool _isSelectorVisible;

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    OnPropertyChanged(nameof(IsEnabled));
                }
            }
        }

        /// <summary>
        /// Visible for the characteristic constructor and hidden for the table-design one; in
        /// placeholder data it is hidden whenever line mode is on.
        /// </summary>
        public bool IsSelectorVisible
        {
            get => _isSelectorVisible;
            set
            {
                if (_isSelectorVisible != value)
                {
                    _isSelectorVisible = value;
                    OnPropertyChanged(nameof(IsSelectorVisible));
                }
            }
        }
    }
}
