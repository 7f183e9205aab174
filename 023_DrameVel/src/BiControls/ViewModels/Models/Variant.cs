/*
 * Row model for the variant manager table that raises change notifications for its editable
 * fields. A row is created either from literal values or from a CrVariant, which the row keeps so
 * that Reset can restore it and Assign can switch it to another variant. Name is trimmed on set.
 * For a user variant, TechnicalName becomes a shared generated label unless keys are displayed.
 * TypeEditMode is derived from EditMode and the global-variant switch.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.variants;

namespace BiControls.ViewModels.Models
{
	/// <summary>
	///   Model for variant entries
	/// </summary>
	public class Variant : INotifyPropertyChanged
    {
        #region fields

        private string _name;
        private string _technicalName;
        private bool _userVariant;

        private bool _editMode;

        /// <summary>
        /// Starts as true; only the CrVariant constructor can turn it off, and then TypeEditMode
        /// stays false.
        /// </summary>
        private bool _areGlobalVariantsEnabled = true;
        #endregion

        #region constructors

        private Variant()
        {
        }

        /// <summary>
        /// Constructor for a new variant
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="technicalName">technical name</param>
        /// <param name="userVariant">user or global</param>
        /// <param name="editMode">in edit mode</param>
        public Variant(string name, string technicalName, bool userVariant, bool editMode) : this()
        {
            // Writes the fields directly and bypasses the setters, so there is no trimming, no
            // generated technical name and no notification; CrVariant stays null, so Reset needs
            // an Assign call first.
            _name = name;
            _userVariant = userVariant;
            _technicalName = technicalName;
            _editMode = editMode;
        }

        /// <summary>
        /// Constructor for an existing variant
        /// </summary>
        /// <param name="variant">variant object</param>
        /// <param name="areGlobalVariantsEnabled">flag to enable or disable the global variants</param>
        public Variant(CrVariant variant, bool areGlobalVariantsEnabled) : this()
        {
            CrVariant = variant;
            // UserVariant must be set before TechnicalName, because the TechnicalName setter reads
            // it to decide whether to substitute the generated label.
            Name = variant.Description;
            UserVariant = variant.UserVariant;
            TechnicalName = variant.TechnicalName;
            // _editMode is still false at this point, so no notification is raised.
            EditMode = false;
            _areGlobalVariantsEnabled = areGlobalVariantsEnabled;
        }

        /// <summary>
        /// reset to current state
        /// </summary>
        public void Reset()
        {
            // Needs CrVariant, so it works only after the CrVariant constructor or Assign; unlike
            // Assign, it also leaves edit mode.
            Name = CrVariant.Description;
            UserVariant = CrVariant.UserVariant;
            TechnicalName = CrVariant.TechnicalName;
            EditMode = false;
        }

        /// <summary>
        /// assign new variant to table entry
        /// </summary>
        /// <param name="variant">variant instnage</param>
        public void Assign(CrVariant variant)
        {
            CrVariant = variant;
            Name = variant.Description;
            UserVariant = variant.UserVariant;
            TechnicalName = variant.TechnicalName;
        }

        #endregion

        /// <summary>
        /// Pioneer variant instance
        /// </summary>
        public CrVariant CrVariant { get; private set; }

        /// <summary>
        /// Name/Description
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Trims before comparing, so setting " A " when the name is "A" raises nothing; a
                // null value throws from Trim.
                string newValue = value.Trim();
                if (newValue != _name)
                {
                    _name = newValue;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Technical Name
        /// </summary>
        public string TechnicalName
        {
            get { return _technicalName; }
            set
            {
                string newValue = value;
                // Example: for a user variant while the key/text display is not Key, setting
                // "ZV01" stores the localized generated label instead; global variants keep the
                // given value.
                if( UserVariant
                    && CrVariable.CurrentKeyTextDisplay != CoeKeyTextDisplay.Key)
                {
                    newValue = _generatedId;
                }
                if ( newValue != _technicalName)
                {
                    _technicalName = newValue;
                    OnPropertyChanged("TechnicalName");
                }
            }
        }

        /// <summary>
        /// User or Global
        /// </summary>
        public bool UserVariant
        {
            get { return _userVariant; }
            set
            {
                if (value != _userVariant)
                {
                    _userVariant = value;
                    OnPropertyChanged("UserVariant");
                }
            }
        }

        /// <summary>
        /// Edit mode
        /// </summary>
        public bool EditMode
        {
            get { return _editMode; }
            set
            {
                if (_editMode != value)
                {
                    _editMode = value;
                    // Both branches only trigger TypeEditMode's notification, because its setter
                    // discards the value and the getter recomputes it; that event fires before the
                    // EditMode one.
                    if (_areGlobalVariantsEnabled)
                    {
                        TypeEditMode = _editMode;
                    }
                    else
                    {
                        TypeEditMode = false;
                    }
                    OnPropertyChanged("EditMode");
                }
            }
        }

        /// <summary>
        /// Type Edit mode
        /// </summary>
        public bool TypeEditMode
        {
            // True only while editing with global variants enabled; EditMode true with globals
            // disabled gives false.
            get { return _editMode && _areGlobalVariantsEnabled; }
            private set
            {
                OnPropertyChanged("TypeEditMode");
            }
        }

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Static, so the localized text is read once when the type initializes.
        /// </summary>
        private static string _generatedId = CoLanguageOptions.GetLocalizedText("lbl.VariantManager.genTechName", "generated");
    }
}
