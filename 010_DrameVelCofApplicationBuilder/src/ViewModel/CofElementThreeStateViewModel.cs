using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Imaging;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.Interfaces.Localisation;
using OnTheFlyAttribute = DrameVel.Cof.ApplicationBuilder.ViewModel.Utils.OnTheFlyAttribute;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
  /// <summary>
  /// View Model for top level cof elements.
  /// </summary>
  public class CofElementThreeStateViewModel : INotifyPropertyChanged
  {
    #region Private Fields

    private readonly ICofElement _cofElement;

    private readonly CofArtefact _artefact;

    private readonly ObservableCollection<CofElementThreeStateViewModel> _children;

    /// <summary>
    /// The parent view model
    /// </summary>
    private CofElementThreeStateViewModel _parent;

    private static bool isSidePanel;

    /// <summary>
    /// Shows if control is selected
    /// </summary>
    private bool _isSelected;

    /// <summary>
    /// Shows if control is searched
    /// </summary>
    private bool _isSearched;

    /// <summary>
    /// Shows if control is expanded
    /// </summary>
    private bool _isExpanded;

    /// <summary>
    /// Shows if control is in three state mode
    /// </summary>
    private bool _isThreeState;

    /// <summary>
    /// The is control checked in ui tree
    /// </summary>
    private bool? _isChecked;

    ///The control validation errors
    private List<string> _validationErrors;

    ///The control validation status
    private PropertyValidationStatus _validationStatus;

    #endregion Private Fields

    #region Events

    /// <summary>
    /// Occurs when a property value changes.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    public event EventHandler ValidationStatusChanged;
    #endregion Events

    #region Constructor

    /// <summary>
    /// Initializes a new instance of CofElementThreeStateViewModel
    /// </summary>
    public CofElementThreeStateViewModel(ICofElement cofElement, CofArtefact artefact)
        : this(cofElement, null, artefact)
    {
      // Initialize the root element
      InitializeCheckedState(false);
    }

    private CofElementThreeStateViewModel(ICofElement cofElement, CofElementThreeStateViewModel parent, CofArtefact artefact)
    {
      _cofElement = cofElement;
      _artefact = artefact;
      _parent = parent;

      // Init child container
      _children = new ObservableCollection<CofElementThreeStateViewModel>();

      // Init child elements
      if (cofElement != null && cofElement.HasChildren)
      {
        foreach (ICofElement child in cofElement.Controls)
        {
          InternalAddChild(child);
        }
      }

      // The handler is attached after the initial children are added, so building the tree raises
      // no notifications. An empty property name signals that all properties changed.
      _children.CollectionChanged += (sender, e) => NotifyPropertyChanged(string.Empty);
    }

    private CofElementThreeStateViewModel InternalAddChild(ICofElement cofChildElement)
    {
      // Slave grouped controls get no node, and null is returned. The caller must check for this.
      if (cofChildElement.GroupedControlInfo != null && cofChildElement.GroupedControlInfo.IsSlaveGroupedControl)
      {
        return null;
      }

      var child = new CofElementThreeStateViewModel(cofChildElement, this, _artefact);
      _children.Add(child);
      return child;
    }

    #endregion Constructor

    #region Public Methods

    public CofElementThreeStateViewModel AddNewControl(ICofElement cofChildElement)
    {
      // Adds a new control to the tree
      var newNode = InternalAddChild(cofChildElement);
      if (newNode == null)
      {
        return null;
      }
      // Writing the field bypasses the IsChecked setter, so nothing is pushed down to the new
      // node's children. Only the upward recalculation runs.
      newNode._isChecked = cofChildElement.IsVisible;

      newNode.PropagateCheckStatusUp();

      return newNode;
    }

    /// <summary>
    /// Insert a child at a specific position
    /// </summary>
    /// <param name="element"></param>
    /// <param name="position"></param>
    public void InsertAt(CofElementThreeStateViewModel element, int position)
    {
      // Update parent
      element._parent = this;

      // Check if the target position is valid
      if ((position >= 0) && (position <= _children.Count))
      {
        _children.Insert(position, element);
      }
      else if (position < 0)
      {
        // If the target position is lower than 0
        // the element will be inserted at the 
        // beggining of the children
        _children.Insert(0, element);
      }
      else
      {
        // if the target position is out of range
        // the element will be added to the end
        _children.Add(element);
      }

      element.PropagateCheckStatusUp();
    }

    /// <summary>
    /// Remove a children from a parrent
    /// </summary>
    /// <param name="childToRemove"></param>
    public void DeleteControl(CofElementThreeStateViewModel childToRemove)
    {
      if (_children == null)
      {
        return;
      }

      _children.Remove(childToRemove);

      // After a removal, this node is re-derived from its remaining children, and the result then
      // flows up. An element with no children left falls back to its own visibility.
      InitializeCheckedState(true);
      PropagateCheckStatusUp();
    }

    /// <summary>
    /// Find the position inside a parent
    /// </summary>
    /// <returns></returns>
    public int FindIndex()
    {
      if (_parent == null || _parent.Children.Count == 0)
      {
        return -1;
      }

      // Matching is by Id, not by reference, so when siblings share an Id this returns the first
      // match. It returns -1 when there is no parent or the parent has no children.
      return _parent._children.ToList().FindIndex(c => c.Id == Id);
    }

    internal void InitializeCheckedState()
    {
      InitializeCheckedState(true);
    }

    #endregion Public Methods

    #region Properties

    /// <summary>
    /// Gets the children ObservableCollection
    /// </summary>
    public ObservableCollection<CofElementThreeStateViewModel> Children
    {
      get
      {
        return this._children;
      }
    }

    /// <summary>
    /// True if the Children ObservableCollection contain any item
    /// </summary>
    public bool HasChildren
    {
      get
      {
        return _children.Count > 0;
      }
    }

    public CofElementBase RootElement
    {
      get
      {
        if (_parent == null)
        {
          return _cofElement as CofElementBase;
        }

        // Walks up to the node whose parent is null. That node's element is the root, and the loop
        // always ends there.
        for (CofElementThreeStateViewModel parent = _parent; parent != null; parent = parent.Parent)
        {
          if (parent.Parent == null)
          {
            return parent.CofElement as CofElementBase;
          }
        }

        return null;
      }

    }

    public CofElementThreeStateViewModel Parent => _parent;

    /// <summary>
    /// Gets the cof element ID
    /// </summary>
    public string Id
    {
      get
      {
        return _cofElement.Id;
      }
    }

    /// <summary>
    /// Gets the cof element image
    /// </summary>
    public BitmapImage Image
    {
      get
      {
        return (_cofElement as CofElementBase)?.GetImage(_artefact);
      }
    }

    /// <summary>
    /// Gets the cof element label
    /// </summary>
    public string Label
    {
      get
      {
        return _cofElement.Label;
      }

      set
      {
        _cofElement.Label = value;
        NotifyPropertyChanged("Label");
      }
    }

    /// <summary>
    /// Gets the cof element model
    /// </summary>
    public ICofElement CofElement
    {
      get
      {
        return _cofElement;
      }
    }

    public bool IsCostumElement
    {
      get
      {
        // RootElement.Id is dereferenced, so this needs a tree whose root element is a
        // CofElementBase.
        return CofElement.IsCustomControl && !(_cofElement as CofElementBase).IsOnDesignTab(RootElement.Id);
      }
    }

    #region Context menu Options

    public bool CanAddControl
    {
      get
      {
        // context available to all groupings for adding kids.
        if (_cofElement.Type == ControlType.Group || _cofElement.Type == ControlType.FirstColumn || _cofElement.Type == ControlType.SecondColumn)
        {
          return true;
        }
        // context available for all folder controls and controls that can have childrens for adding kids.
        var control = _cofElement as Control;
        return control != null && (control.HasChildren
            || control.Type == ControlType.SplitButton
            || control.Type == ControlType.Menu
            || control.Type == ControlType.BackstageGroupMenu
            || control.Type == ControlType.MenuGroup);
      }
    }

    /// <summary>
    /// Checks if the element can be deleted.
    /// </summary>
    public bool CanDeleteControl
    {
      get
      {
        return CofElement.IsCustomControl
               && CofElement.HasOnlyCustomSubControls
               && CofElement.Type != ControlType.Tab
               && (CofElement.Type != ControlType.FirstColumn)
               && (CofElement.Type != ControlType.SecondColumn);
      }
    }


    public bool CanMoveToGroup
    {
      get
      {
        if (CofElement == null)
        {
          return false;
        }
        var group = this;
        // Searches this node and its ancestors for the nearest Group. It returns false when there
        // is none, and otherwise asks that group whether it accepts this element's type.
        while (group != null && group.CofElement.Type != ControlType.Group)
        {
          group = group.Parent;
        }

        if (group == null)
        {
          return false;
        }

        return group.CofElement.CanContain(CofElement.Type);
      }
    }

    #endregion

    #region Three State Options

    /// <summary>
    /// Gets or sets if the element is selected
    /// </summary>
    [Browsable(false)]
    public bool IsSelected
    {
      get
      {
        return _isSelected;
      }

      set
      {
        _isSelected = value;
        NotifyPropertyChanged("IsSelected");
      }
    }

    /// <summary>
    /// Gets or sets if the element is searched
    /// </summary>
    [Browsable(false)]
    public bool IsSearched
    {
      get
      {
        return _isSearched;
      }

      set
      {
        _isSearched = value;
        NotifyPropertyChanged("IsSearched");
      }
    }

    /// <summary>
    /// Gets or sets if the element is expanded
    /// </summary>
    [Browsable(false)]
    public bool IsExpanded
    {
      get
      {
        return _isExpanded;
      }

      set
      {
        _isExpanded = value;
        NotifyPropertyChanged("IsExpanded");
      }
    }

    [Browsable(false)]
    public bool IsThreeState
    {
      get
      {
        return _isThreeState;
      }

      set
      {
        _isThreeState = value;
        NotifyPropertyChanged("IsThreeState");
      }
    }

    /// <summary>
    /// Gets or sets  if the tree ui element (checkbox) is checked
    /// </summary>
    [OnTheFlyAttribute]
    public bool? IsChecked
    {
      get
      {
        return _isChecked;
      }
      set
      {
        // An equal value returns early, so assigning the current state triggers no notification or
        // propagation. A user toggle always clears IsThreeState, even when the new value is null.
        if (value == _isChecked)
        {
          return;
        }
        _isChecked = value;

        if (_isChecked == false)
        {
          _cofElement.IsVisible = false;
        }
        else
        {
          _cofElement.IsVisible = true;
        }
        IsThreeState = false;

        // This static flag is shared by every instance. It records only whether the most recently
        // toggled element was a side panel, and IsOnTheFlyProperty reads it for all elements.
        isSidePanel = CofElement is CofSidePanel;

        NotifyPropertyChanged("IsChecked");

        //Update hierarchically the check status only if the node is not a root node.
        if (_parent == null)
        {
          return;
        }

        // Propagate the check state to the children control
        PropagateCheckStatusDown(_isChecked);

        // Propagate the check status to the parent control
        PropagateCheckStatusUp();

      }
    }

    private void SetStatusFromParent(bool? isChecked)
    {
      if (isChecked == _isChecked)
      {
        return;
      }

      _isChecked = isChecked;

      if (_isChecked == false)
      {
        _cofElement.IsVisible = false;
      }
      else
      {
        _cofElement.IsVisible = true;
      }

      if (IsChecked == null)
      {
        IsThreeState = true;
      }
      else
      {
        IsThreeState = false;
      }

      NotifyPropertyChanged("IsChecked");
      // Only downward recursion happens here, with no upward call, which avoids ping-pong between
      // parent and child updates.
      PropagateCheckStatusDown(isChecked);
    }

    private void SetStatusFromChildren(bool? isChecked)
    {
      if (isChecked == _isChecked)
      {
        return;
      }

      // The parent is set to null here before the branches below, but both branches assign
      // _isChecked again, so this assignment is always overwritten.
      if (!isChecked.HasValue)
      {
        _isChecked = null;
      }

      if (_cofElement.IsConfigurableControl)
      {
        _isChecked = isChecked;

        if (_isChecked == false)
        {
          _cofElement.IsVisible = false;
        }
        else
        {
          _cofElement.IsVisible = true;
        }
      }
      else
      {
        // A non-configurable parent does not become visible because its children did. While it is
        // hidden it stays unchecked, and while it is visible it becomes true or mixed, never
        // false.
        if (!_cofElement.IsVisible)
        {
          _isChecked = false;
        }
        else
        {
          _isChecked = isChecked.HasValue ? true : (bool?)null;
        }
      }

      if (IsChecked == null)
      {
        IsThreeState = true;
      }
      else
      {
        IsThreeState = false;
      }

      NotifyPropertyChanged("IsChecked");
      // Recursion goes up one level per call and stops at the child of the root, because
      // PropagateCheckStatusUp returns there.
      PropagateCheckStatusUp();
    }

    private void InitializeCheckedState(bool notify)
    {
      if (_children == null || _children.Count == 0)
      {
        _isChecked = _cofElement.IsVisible;
        if (notify)
        {
          NotifyPropertyChanged("IsChecked");
        }

        return;
      }

      int allCheckCount = 0;
      int allUncheckCount = 0;

      // if root node is not visible then its childrens need to be initialised as not visible
      // this happens when profile in DB has been stored with hidden root node and visible childreen
      // childrens not checked are still in Context->Profile Set and Layout
      foreach (CofElementThreeStateViewModel child in _children)
      {
        // A hidden non-root parent forces every child unchecked and hidden before the child
        // initialises itself, so a stored profile with a hidden node and visible children loads as
        // fully hidden. The root is exempt, so its visibility never cascades.
        if ((_cofElement.IsVisible == false) && (_parent != null))
        {
          child._isChecked = false;
          child._cofElement.IsVisible = false;
        }

        // Children are initialised before the counts are taken, so the parent's state is always
        // computed from settled child states, bottom-up.
        child.InitializeCheckedState(false);

        if (child.IsChecked == true)
        {
          allCheckCount++;
        }
        else if (child.IsChecked == false)
        {
          allUncheckCount++;
        }
      }

      // The root takes its own visibility and ignores the child counts, so it never shows the
      // mixed state.
      if (_parent == null)
      {
        _isChecked = _cofElement.IsVisible;
      }
      else if (allCheckCount == _children.Count)
      {
        // A configurable control follows its children and rewrites its own visibility to match. A
        // non-configurable control keeps its visibility and may show mixed only while it is
        // visible.
        if (_cofElement.IsConfigurableControl)
        {
          _isChecked = true;

          // this is in cas of a configurable node is marked as not visable and we need to mark all his childreen as visible.
          _cofElement.IsVisible = true;
        }
        else
        {
          _isChecked = _cofElement.IsVisible;
        }
      }
      else if (allUncheckCount == _children.Count)
      {
        if (_cofElement.IsConfigurableControl)
        {
          _isChecked = false;
          _cofElement.IsVisible = false;
        }
        else
        {
          _isChecked = _cofElement.IsVisible;
        }
      }
      else
      {
        if (_cofElement.IsConfigurableControl)
        {
          _isChecked = null;
          _cofElement.IsVisible = true;
        }
        else
        {
          // A hidden non-configurable parent stays unchecked even with mixed children; a visible
          // one shows the indeterminate state.
          _isChecked = _cofElement.IsVisible == true ? (bool?)null : false;
        }
      }

      if (notify)
      {
        NotifyPropertyChanged("IsChecked");
      }
    }

    private void PropagateCheckStatusUp()
    {
      // Root node, nothing to do
      if (_parent == null)
      {
        return;
      }

      // Children of the root do not push state into the root, so the root's checkbox is driven
      // only by its own visibility.
      if (_parent._parent == null)
      {
        return;
      }

      bool atLeastOneMixed = false;
      bool atLeastOneUnChecked = false;
      bool atLeastOneChecked = false;
      foreach (CofElementThreeStateViewModel child in _parent.Children)
      {
        if (child.IsChecked == true)
        {
          atLeastOneChecked = true;
        }
        else if (child.IsChecked == false)
        {
          atLeastOneUnChecked = true;
        }
        else
        {
          atLeastOneMixed = true;
        }
      }

      // Any mixed child, or a mix of checked and unchecked children, makes the parent
      // indeterminate. With no children at all, both flags stay false and the parent gets false.
      if (atLeastOneMixed || (atLeastOneChecked && atLeastOneUnChecked))
      {
        _parent.SetStatusFromChildren(null);
      }
      else if (atLeastOneChecked)
      {
        _parent.SetStatusFromChildren(true);
      }
      else
      {
        _parent.SetStatusFromChildren(false);
      }
    }

    /// <summary>
    /// Propagate the check state to the cildren 
    /// IMPORTANT: State should be propagate to childreen as it is 
    /// the case when some children are not vissible
    /// </summary>
    /// <param name="isChecked"></param>
    private void PropagateCheckStatusDown(bool? isChecked)
    {
      // A mixed state is never pushed down. Only an explicit true or false overwrites the
      // children, so their individual states survive.
      if (isChecked == null || _children == null)
      {
        return;
      }

      foreach (CofElementThreeStateViewModel child in _children)
      {
        child.SetStatusFromParent(isChecked);
      }
    }

    #endregion

    #endregion Properties

    #region Private Methods

    private void NotifyPropertyChanged(string propertyName)
    {
      // With no subscriber, neither bubbling nor validation runs, so nodes that are not bound
      // never revalidate on change.
      if (PropertyChanged == null)
      {
        return;
      }

      PropertyChanged(this, new CofElementPropertyChangedEventArgs(propertyName, _artefact));

      // Bubbling changes to the local profile
      BubblingPropertyChanged(propertyName);

      BubblingValidation(propertyName);
    }

    /// <summary>
    /// Recursively notifes the parents about changes in the validation.
    /// </summary>
    /// <param name="propertyName">The property that was changed.</param>
    private void BubblingValidation(string propertyName)
    {
      // Does nothing while the element is still valid or when a view-only Browsable property
      // changed. Only a currently invalid element is rechecked, so newly introduced errors are
      // found by explicit validation.
      if (IsValid || !IsModelProperty(propertyName))
      {
        return;
      }
      // Shallow validation reuses the children's cached IsValid. When this node becomes valid, its
      // ancestors are rechecked, and only the root raises ValidationStatusChanged.
      if (ValidateElement(false))
      {
        NotifyPropertyChanged(nameof(IsValid));
        if (_parent != null)
        {
          _parent.BubblingValidation(propertyName);
        }
        else
        {
          if (IsValid && ValidationStatusChanged != null)
          {
            ValidationStatusChanged(this, null);
          }
        }
      }

      // Notifying ErrorDescription and IsValid re-enters NotifyPropertyChanged. Because both are
      // Browsable, IsModelProperty rejects them and the recursion stops.
      NotifyPropertyChanged(nameof(ErrorDescription));
    }

    private void BubblingPropertyChanged(string propertyName)
    {
      // The changes are usually propagated to the parent for root controls changes
      if (Parent == null || !IsModelProperty(propertyName))
      {
        return;
      }

      CofElementThreeStateViewModel root = Parent;
      while (root.Parent != null)
      {
        root = root.Parent;
      }

      // Notify changes
      if (root.PropertyChanged != null)
      {
        // Bubbling only the propertyUpdated event
        root.PropertyChanged(this, new CofElementPropertyChangedEventArgs(propertyName, _artefact));
      }
    }

    /// <summary>
    /// Properties marked Browsable count as view state, and every other name, including an empty
    /// one, counts as a model change.
    /// </summary>
    private static readonly IEnumerable<PropertyInfo> NonModelProperties = typeof (CofElementThreeStateViewModel).GetProperties().Where(prp => prp.GetCustomAttributes(typeof (BrowsableAttribute), false).Length > 0);
    public static bool IsModelProperty(string propertyName)
    {
      if (string.IsNullOrEmpty(propertyName))
      {
        return true;
      }
      return NonModelProperties.All(prp => prp.Name != propertyName);
    }

    private static readonly IEnumerable<PropertyInfo> OnTheFlyProperties = typeof(CofElementThreeStateViewModel).GetProperties().Where(prp => prp.GetCustomAttributes(typeof(OnTheFlyAttribute), false).Length > 0);
    public static bool IsOnTheFlyProperty(string propertyName, CofArtefact artefact)
    {
      // While the side-panel flag is set, no property counts as on-the-fly, whatever its name or
      // artefact.
      if (isSidePanel)
      {
        return false;
      }

      return !string.IsNullOrEmpty(propertyName) && (OnTheFlyProperties.Any(prp => prp.Name == propertyName) || Property.IsOnTheFlyProperty(propertyName, artefact));
    }

    internal void PropertyHasChanged(object property)
    {
      var modelProperty = property as IProperty;
      if (modelProperty != null)
      {
        NotifyPropertyChanged(modelProperty.Type.ToString());
      }
    }
    #endregion Private Methods

    #region Validation
    /// <summary>
    /// Adds a validation error
    /// </summary>
    /// <param name="status">The validation error</param>
    /// <param name="error">The error description</param>
    private void AddValidationError(PropertyValidationStatus status, string error)
    {
      // A NoError status with an empty message adds nothing. A NoError status that carries a
      // message is still recorded and makes the element invalid.
      if (status == PropertyValidationStatus.NoError && string.IsNullOrEmpty(error))
      {
        return;
      }

      // An identical status and message pair is recorded only once. The list is read here before
      // the null check below, so this relies on the flags being set only when the list already
      // exists.
      if ((_validationStatus & status) == status && _validationErrors.Contains(error))
      {
        return;
      }

      _validationStatus |= status;
      if (_validationErrors == null)
      {
        _validationErrors = new List<string>();
      }
      _validationErrors.Add(error);
    }

    [Browsable(false)]
    public bool IsValid
    {
      // A null list and an empty list both mean valid.
      get => _validationErrors == null || _validationErrors.Count == 0;
    }

    [Browsable(false)]
    public string ErrorDescription
    {
      get => IsValid ? string.Empty : string.Join(Environment.NewLine, _validationErrors);
    }

    /// <summary>
    /// Validates the element and all its children
    /// </summary>
    /// <param name="recursiveValidation"></param>
    public bool ValidateElement(bool recursiveValidation)
    {
      // The previous duplicate flag is captured before the reset, so that the subscription can be
      // dropped only when the duplicate disappears.
      bool lastDuplicatedValidationStatus = (_validationStatus & PropertyValidationStatus.DuplicatedIdentifier) == PropertyValidationStatus.DuplicatedIdentifier;
      _validationStatus = PropertyValidationStatus.NoError;
      _validationErrors?.Clear();

      // Validat all the control properties
      if (_cofElement is IPropertiesContainer element)
      {
        foreach (Property property in element.Properties)
        {
          // It's intentionally excluded the Properties column validation, because that a recursive validation
          // used to produce an error for a control when, for example, the user types forbidden symbols in Id field.
          // The given error propagates to the Properties column because at the end of the process it validation also validate the children.
          // That change avoids that kind of error.
          if (_cofElement.Type == ControlType.FirstColumn || _cofElement.Type == ControlType.SecondColumn || _cofElement.Type == ControlType.PrimaryItem)
          {
            continue;
          }

          // Perform the validation
          string error = property.ValidatePropertyValue(property.DisplayValue, null, _artefact, PropertyMode.Validation, out PropertyValidationStatus status);
          AddValidationError(status, error);
        }
      }

      bool duplicatedValidationStatus = (_validationStatus & PropertyValidationStatus.DuplicatedIdentifier) == PropertyValidationStatus.DuplicatedIdentifier;
      // A recursive pass that finds a duplicate Id subscribes, so that unregistering the clashing
      // Id triggers revalidation. Each such pass adds another handler.
      if (recursiveValidation && duplicatedValidationStatus)
      {
        // Subscribes to the identifier unregistered
        ProfileManager.CurrentProfile.CofCustomUi.IdentifierUnregistered += OnIdentifierUnregistered;
      }
      else if (!recursiveValidation && lastDuplicatedValidationStatus && !duplicatedValidationStatus)
      {
        // Unsubscribes to the identifier unregistered
        ProfileManager.CurrentProfile.CofCustomUi.IdentifierUnregistered -= OnIdentifierUnregistered;
      }

      if (!HasChildren)
      {
        // Current element is valid for an element without children
        return IsValid;
      }

      // Validate the children
      foreach (CofElementThreeStateViewModel child in _children)
      {
        // Check if is the child type valid for the control
        if (!CofElement.CanContain(child.CofElement.Type))
        {
          AddValidationError(PropertyValidationStatus.ContainsInvalidControlType,
                              LocalisationGlobals.CofTexts.GetLocalizedText("lbl.InvalidChildControl",
                                                                            "A Control of type '{0}' cannot contain a control of type '{1}'",
                                                                             CofElement.Type, child.CofElement.Type));
        }

        // Validate the child
        if ((recursiveValidation && !child.ValidateElement(true)) || !recursiveValidation && !child.IsValid)
        {
          AddValidationError(PropertyValidationStatus.ContainsInvalidElement,
                             LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ContainsInvalidElement", "Contains at least one invalid element."));
        }
      }

      return IsValid;
    }

    /// <summary>
    /// Called when an identifier was unregistered
    /// </summary>
    private void OnIdentifierUnregistered(object sender, EventArgs eventArgs)
    {
      // The sender is expected to be the unregistered Id string. Other events are ignored, and a
      // match revalidates as if Id had changed.
      if (Id != sender as string)
      {
        return;
      }

      // Revalidate the control
      BubblingValidation("Id");
    }
    #endregion Validation
    public bool CanShowAll
    {
      get
      {
        // Show All is offered when this node is unchecked or mixed, and Hide All when it is
        // checked or mixed.
        return IsChecked != true;
      }
    }
    public bool CanHideAll
    {
      get
      {
        return IsChecked != false;
      }
    }
  }
}
