/*
 * Fills the variant manager interface with three fixed sample variants and literal captions, all
 * set in the constructor. The button properties hold identifier-like strings, while the titles,
 * headers and tooltips are readable text. None of the seven commands is assigned, so all of them
 * stay null.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using BiControls.ViewModels.Interfaces;
using BiControls.ViewModels.Models;

namespace BiControls.ViewModels.Design
{
	public class DesignVariantManagerViewModel : IVariantManager
    {
        public DesignVariantManagerViewModel()
        {
            // The arguments are name, technical name, user flag and edit flag: A is a user
            // variant, B is a user variant in edit mode and C is a global variant. This
            // constructor writes fields directly, so global variants stay enabled and B reports
            // TypeEditMode true.
            ItemsCollection = new ObservableCollection<Variant>();
            ItemsCollection.Add(new Variant("Variant_A", "TechnicalNameVar_A", true, false));
            ItemsCollection.Add(new Variant("Variant_B", "TechnicalNameVar_B", true, true));
            ItemsCollection.Add(new Variant("Variant_C", "TechnicalNameVar_C", false, false));

            // These values end in _PNG, unlike the caption strings, and are exposed exactly as
            // given.
            EditButton = "General_Edit_PNG";
            DeleteButton = "General_Delete_PNG";
            CancelButton = "General_Cancel_PNG";
            ApplyButton = "General_Apply_PNG";
            DialogTitle = "Variant Settings";
            TableHeaderName = "Name";
            TableHeaderType = "Type";
            TableHeaderTechnicalName = "Technical Name";
            UserType = "User";
            GlobalType = "Global";
            CloseButton = "Close";
            ApplyTooltip = "Apply tooltip";
            CancelTooltip = "Cancel tooltip";
            DeleteTooltip = "Delete tooltip";
            EditTooltip = "Edit tooltip";
        }

        public ObservableCollection<Variant> ItemsCollection { get; private set; }
		public string EditButton { get; private set; }
        public string DeleteButton { get; private set; }
        public string CancelButton { get; private set; }
        public string ApplyButton { get; private set; }

        public string EditTooltip { get; private set; }
        public string DeleteTooltip { get; private set; }
        public string CancelTooltip { get; private set; }
        public string ApplyTooltip { get; private set; }

        public string DialogTitle { get; private set; }
        public string TableHeaderName { get; private set; }
        public string TableHeaderType { get; private set; }
        public string TableHeaderTechnicalName { get; private set; }
        public string UserType { get; private set; }
        public string GlobalType { get; private set; }
        public string CloseButton { get; private set; }
        
        public ICommand OkCommand { get; private set; }
        public ICommand EditCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        public ICommand ApplyCommand { get; private set; }
        public ICommand TypeChangedCommand { get; private set; }
        public ICommand TechnicalNameEnteredCommand { get; private set; }
        
    }
}
