using System;

using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    /// <summary>
    /// View model wrapping one property of a control artefact; reads and writes go straight through
    /// to the wrapped property, and validity is cached in a nullable flag.
    /// </summary>
    class PropertyViewModel : CofViewModelBase
    {
        protected readonly Property _property;
        protected readonly CofArtefact _artefact;
        protected readonly PropertyMode _displayMode;
        /// <summary>
        /// Null until a validation has run; IsValid fills it lazily and the DisplayValue setter
        /// overwrites it on every assignment.
        /// </summary>
        private bool? _isValid;

        /// <summary>
        /// Creates a new <see cref="PropertyViewModel"/>
        /// </summary>
        /// <param name="property">The property of this view model</param>
        /// <param name="artefact">The control artefacts the property refers to</param>
        /// <param name="displayMode">the property's display mode</param>
        public PropertyViewModel(Property property, CofArtefact artefact, PropertyMode displayMode)
        {
            _property = property;
            _artefact = artefact;
            _displayMode = displayMode;
        }      

        /// <summary>
        /// Gets the property's type
        /// </summary>
        public PropertyType PropertyType => _property.Type;

        /// <summary>
        /// Gets the target artefact property
        /// </summary>
        public Property ControlPoperty => _property;

        /// <summary>
        /// gets or sets whether the property is visible or not
        /// </summary>
        public bool IsVisible { get => _property.IsVisible; set { _property.IsVisible = value; RaisePropertyChanged(nameof(IsVisible)); } }  

        /// <summary>
        /// Gets the property's name
        /// </summary>
        public string Name => _property.Name;

        /// <summary>
        /// Gets or sets the current display value
        /// </summary>
        public object DisplayValue
        {
            get
            {
                // Dependency objects are returned as they are; any other value is passed through
                // "as string", so a non-string value such as a number reads back as null.
                if (_property.DisplayValue is System.Windows.DependencyObject)
                {
                    return _property.DisplayValue;
                }
                else
                {
                    return _property.DisplayValue as string;
                }
            }
            set
            {
                try
                {
                    // Validation runs before the value is stored, so a rejected value never
                    // reaches the property and its previous display value stays in place.
                    _property.ValidatePropertyValue(value, _property.DisplayValue, _artefact, _displayMode, out _);
                    _isValid = true;
                    RaisePropertyChanged(nameof(IsValid));
                }
                catch(Exception)
                {
                    // The flag is set to false before rethrowing so IsValid reports the failed
                    // attempt, while the exception still reaches the binding or caller.
                    _isValid = false;
                    RaisePropertyChanged(nameof(IsValid));
                    throw;
                }

                _property.DisplayValue = value;
                RaisePropertyChanged(nameof(DisplayValue));
            }
        }

        /// <summary>
        /// gets whether the current value of the dependency property is valid or not
        /// </summary>
        public bool IsValid
        {
            get
            {
                // The first read validates the stored value with no previous value; afterwards the
                // cached result is returned until the setter runs again.
                if (!_isValid.HasValue)
                {
                    try
                    {
                        _property.ValidatePropertyValue(_property.DisplayValue, null, _artefact, _displayMode, out _);
                        _isValid = true;
                    }
                    catch (Exception)
                    {
                        // Any exception counts as invalid here and is swallowed, since a getter
                        // used by bindings should not throw.
                        _isValid = false;
                    }
                }

                return _isValid.Value;
            }
        }
    }
}
