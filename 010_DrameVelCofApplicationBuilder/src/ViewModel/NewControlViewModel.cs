/*
 * Drives the dialog that creates a new custom tab, group or element. Initialize sets the parent,
 * the root and the artefact, then chooses the title and builds the properties panel. The create
 * command stays disabled until that panel reports that all properties are valid. On execute, the
 * element is completed according to its type, attached to the parent where this code does so,
 * stored in NewControl and the dialog is closed. A caller reads NewControl afterwards; it stays
 * null if the dialog was cancelled.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows.Input;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class NewControlViewModel : CofViewModelBase, INewControlViewModel
    {
        private string _title;
        private PropertiesPanelViewModel _customPropertiesPanelViewModel;
        /// <summary>
        /// The parent element is read through this view model each time, so it is null whenever no
        /// parent view model was given.
        /// </summary>
        private CofElementThreeStateViewModel _parentCofElementVm;
        private ICofElement _rootCofElement;
        private ICofElement _newControl;
        private ICommand _createCustomControlCommand;
        private RelayCommand _cancelCommand;

        public string Title
        {
            get { return this._title; }
            set { this.SetProperty(() => this.Title, ref this._title, value); }
        }

        public PropertiesPanelViewModel CustomPropertiesPanelViewModel
        {
            get { return this._customPropertiesPanelViewModel; }
            set { this.SetProperty(() => this.CustomPropertiesPanelViewModel, ref this._customPropertiesPanelViewModel, value); }
        }

        /// <summary>
        /// Null when there is no parent. Initialize treats a null parent together with a null root
        /// as the case for a new ribbon tab.
        /// </summary>
        private ICofElement _parentCofElement => _parentCofElementVm?.CofElement;

        public ICofElement NewControl => _newControl;

        public ICommand CreateCustomControlCommand
        {
            // The command argument is the element being created. The same argument is passed to
            // CanExecuteOkCommand.
            get { return this._createCustomControlCommand ?? (this._createCustomControlCommand = new RelayCommand<ICofElement>(this.CreateCustomCofElement, this.CanExecuteOkCommand)); }
        }

        public ICommand CancelCommand
        {
            get { return this._cancelCommand ?? (this._cancelCommand = new RelayCommand(() => { this.Close(); })); }
        }

        /// <summary>
        /// Must run before the commands are used. For an artefact other than the three handled
        /// here, neither the title nor the panel is set, so the create command can never execute.
        /// </summary>
        internal void Initialize(ICofElement rootElement, CofElementThreeStateViewModel parentCofElement, CofArtefact currentArtefact)
        {
            this._rootCofElement = rootElement;
            this._parentCofElementVm = parentCofElement;

            if (currentArtefact.Equals(CofArtefact.RibbonArtefact))
            {
                if (this._parentCofElement == null && this._rootCofElement == null)
                {
                    this.Title = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.NewTab", "New Tab");
                }
                else if (this._parentCofElement is Tab)
                {
                    this.Title = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.NewCustomGroup", "New Custom Group");
                }
                else
                {
                    this.Title = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.NewCustomControl", "New Custom Element");
                }

                this.CustomPropertiesPanelViewModel = new PropertiesPanelViewModel(this._rootCofElement, this._parentCofElementVm, CofArtefact.RibbonArtefact);
            }
            else if (currentArtefact.Equals(CofArtefact.ContextMenuArtefact))
            {
                this.Title = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.NewCustomControl", "New Custom Element");
                this.CustomPropertiesPanelViewModel = new PropertiesPanelViewModel(this._rootCofElement, this._parentCofElementVm, CofArtefact.ContextMenuArtefact);
            }
            else if (currentArtefact.Equals(CofArtefact.BackstageArtefact))
            {
                this.Title = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.NewCustomControl", "New Custom Element");
                this.CustomPropertiesPanelViewModel = new PropertiesPanelViewModel(this._rootCofElement, this._parentCofElementVm, CofArtefact.BackstageArtefact);
            }
        }

        /// <summary>
        /// The type checks are independent ifs, not else-ifs. An element of none of the four types
        /// is still stored and the dialog still closes.
        /// </summary>
        private void CreateCustomCofElement(ICofElement customCofElement)
        {
            var customControl = customCofElement as CustomControl;
            if (customControl != null)
            {
                this.CreateCustomControl(customControl);
            }

            var customGroup = customCofElement as CustomGroup;
            if (customGroup != null)
            {
                this.CreateCustomGroup(customGroup);
            }

            var customTab = customCofElement as CustomTab;
            if (customTab != null)
            {
                this.CreateCustomTab(customTab);
            }

            var customBackstageTab = customCofElement as CustomBackstageTab;
            if (customBackstageTab != null)
            {
                this.CreateCustomBackstageTab(customBackstageTab);
            }

            // Stored after the type-specific step so the caller receives the element with its id,
            // visibility and children already filled in.
            this._newControl = customCofElement;
            this.Close();
        }

        private void CreateCustomGroup(CustomGroup customGroup)
        {
            this.FillElementInfo(customGroup);

            // A group is attached only when the parent is a Tab. Otherwise it is returned in
            // NewControl but not attached to anything here.
            if (this._parentCofElement is Tab tab)
            {
                tab.AddChild(customGroup);
            }
        }

        private void CreateCustomControl(CustomControl customControl)
        {
            this.FillElementInfo(customControl);

            // A control is attached to whatever parent element was given. With no parent it is
            // only returned in NewControl.
            if (this._parentCofElement != null)
            {
                this._parentCofElement.AddChild(customControl);
            }
        }

        private void CreateCustomTab(CustomTab customTab)
        {
            // Fill ribbon custom tab properties
            this.FillElementInfo(customTab);
        }

        private void CreateCustomBackstageTab(CustomBackstageTab customBackstageTab)
        {
            this.FillElementInfo(customBackstageTab);

            // One identifier is shared by both columns so that they can be paired. Example: for an
            // identifier X, the ids are "backstageFirstColumnId-X" and
            // "backstageSecondColumnId-X".
            var guid = IdManager.GenerateNewIdentifier();

            customBackstageTab.AddChild(new CustomBackstageColumn()
            {
                Id = "backstageFirstColumnId-" + guid,
                Label = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.LeftColumn", "Left Column"),
                IsVisible = true,
                Type = ControlType.FirstColumn
            });

            customBackstageTab.AddChild(new CustomBackstageColumn()
            {
                Id = "backstageSecondColumnId-" + guid,
                Label = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.RightColumn", "Right Column"),
                IsVisible = true,
                Type = ControlType.SecondColumn
            });
        }

        /// <summary>
        /// Returns false until Initialize has built a panel for a handled artefact, then follows
        /// the panel's validation result.
        /// </summary>
        private bool CanExecuteOkCommand(ICofElement customCofElement)
        {
            if (this.CustomPropertiesPanelViewModel == null)
            {
                return false;
            }

            return this.CustomPropertiesPanelViewModel.AllPropertiesAreValid;
        }

        /// <summary>
        /// Sets the common fields in place: the element is made visible, an id is generated only
        /// when the Id is empty, an image id is created when there is an image property, and the
        /// size is copied from the panel.
        /// </summary>
        private void FillElementInfo(ICofElement element)
        {
            element.IsVisible = true;
            
            if (string.IsNullOrEmpty(element.Id))
            {
                element.Id = IdManager.GenerateNewIdentifier();
            }

            if (element is ISupportImageProperties)
            {
                PropertiesContainer custom = element as PropertiesContainer;
                if (custom != null)
                {
                    // The image property is looked up by property type. An element without one
                    // skips the image id step.
                    ImageProperty imageProp = custom[Model.Enum.PropertyType.Image] as ImageProperty;
                    if (imageProp != null)
                    {
                        imageProp.CreateUniqueImageId(element);
                    }
                }
            }

            if (element is ISupportSizeProperty)
            {
                ISupportSizeProperty supportButtonSizeProperty = element as ISupportSizeProperty;
                if (supportButtonSizeProperty != null)
                {
                    // Assumes the panel exists and has a current size. This holds after Initialize
                    // for a handled artefact, which is also what enables the command.
                    supportButtonSizeProperty.Size = this.CustomPropertiesPanelViewModel.CurrentSize.Type;
                }
            }
        }
    }
}
