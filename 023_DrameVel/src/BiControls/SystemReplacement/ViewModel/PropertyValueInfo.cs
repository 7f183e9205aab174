/*
 * Wraps one displayed property of a system-info object so it can be edited in the replacement
 * view. Initialize resolves the property, and an optional sub-property of its value, by
 * reflection. It also records the original Value and classifies the type into a PropertyValueTypes
 * kind, which the UI uses to pick an editor. EditedValue validates input against that kind and the
 * mandatory flag, Undo restores the original, and Apply writes the edited value back through
 * reflection. If the property or sub-property cannot be resolved, IsValid becomes false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BiControls.SystemReplacement.Rules;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using GalaSoft.MvvmLight;

namespace BiControls.SystemReplacement.ViewModel
{
    public class PropertyValueInfo : ViewModelBase
    {
        private object _value;
        private readonly bool _isReadOnly;
        private bool _isValid = true;
        private object _editedValue;
        /// <summary>
        /// The property that Apply writes; when a sub-property is used, it is replaced by the
        /// sub-property and _targetObject becomes the parent property's value.
        /// </summary>
        private PropertyInfo _propInfo;
        private object _targetObject;
        private readonly ISystemInfo _systemInfo;
        private PropertyValueTypes _propertyValueType;

        /// <summary>
        /// Filled only when the property is an enum, with all of that enum's values; it is cast
        /// back to List internally to add them.
        /// </summary>
        public IReadOnlyList<Enum> ValueEnums { get; } = new List<Enum>();

        internal PropertyValueInfo(DisplayProperty property, ISystemInfo systemInfo)
        {
            if (property == null)
                throw new ArgumentNullException(nameof(property));
            _systemInfo = systemInfo ?? throw new ArgumentNullException(nameof(systemInfo));
            // Picks the display name: the Alias if it is not blank, else SubPropertyName if it is
            // non-empty, else Name. Example: Alias " ", SubPropertyName "Port", Name "Server"
            // gives "Port".
            Name = string.IsNullOrWhiteSpace(property.Alias)
                        ? (string.IsNullOrEmpty(property.SubPropertyName)
                            ? property.Name
                            : property.SubPropertyName)
                        : property.Alias;
            IsMandatory = property.IsMandatory;
            _isReadOnly = !property.IsEditable;
            // Runs after the flags are set; the system info itself is the object whose properties
            // are read.
            Initialize(property, systemInfo);
        }

        public string Name { get; }
        /// <summary>
        /// True when the display property is not editable, when no property was resolved (null
        /// makes CanWrite != true hold), or when there is no public setter.
        /// </summary>
        public bool IsReadOnly => _isReadOnly || _propInfo?.CanWrite != true || _propInfo?.GetSetMethod() == null;
        public bool IsMandatory { get; }
        public bool IsEmpty => string.IsNullOrWhiteSpace(Value?.ToString());
        public bool IsValid
        {
            get { return _isValid; }
            private set { Set(ref _isValid, value); }
        }

        /// <summary>
        /// Compares object references, so an EditedValue that is a different object counts as a
        /// change even when its content is equal.
        /// </summary>
        public bool HasChanges => !IsReadOnly && EditedValue != Value;

        public object Value
        {
            get { return _value; }
            private set { Set(ref _value, value); }
        }

        public object EditedValue
        {
            get { return _editedValue; }
            set
            {
                // Edits to read-only values are ignored without an error.
                if (IsReadOnly)
                    return;
                // Number values must parse as decimal in the current culture, so "12.5" is
                // accepted and "abc" throws.
                if (value != null && _propertyValueType == PropertyValueTypes.Number && !decimal.TryParse(value.ToString(), out _))
                    throw new ApplicationException("Invalid value (not a number)");
                // A mandatory string may not be cleared if it had a value; if the original was
                // already blank, a blank edit is accepted.
                if(PropertyValueType == PropertyValueTypes.String && IsMandatory)
                    if(string.IsNullOrWhiteSpace(value?.ToString()))
                        if(!string.IsNullOrWhiteSpace(Value?.ToString()))
                            throw new ApplicationException("Value cannot be empty");
                // Set returns true only on an actual change; HasChanges is computed, so it is
                // announced here.
                if (Set(ref _editedValue, value))
                    RaisePropertyChanged(nameof(HasChanges));
            }
        }

        public PropertyValueTypes PropertyValueType
        {
            get { return _propertyValueType; }
            private set { Set(ref _propertyValueType, value); }
        }

        public void Undo()
        {
            // Writes the field directly, which skips the setter's checks and raises no change
            // notification.
            if (HasChanges)
                _editedValue = Value;
        }

        public bool Apply()
        {
            try
            {
                // Nothing changed, including every read-only value, counts as success without
                // writing.
                if (!HasChanges)
                    return true;
                if (_propInfo == null || _targetObject == null)
                    return false;

                // A value of the wrong type makes SetValue throw; the catch below logs it and the
                // method returns false.
                _propInfo.SetValue(_targetObject, EditedValue);

                return true;
            }
            catch (Exception e)
            {
                CoLogger.Write($"Applying value '{EditedValue}' to property {Name} failed for {_systemInfo.SystemId}: {e}", CoLogger.Severity.Error);
            }

            return false;
        }

        private void Initialize(DisplayProperty property, object instance)
        {
            Type t = instance?.GetType();
            IReadOnlyDictionary<string, PropertyInfo> propInfosByName = t != null ? SystemReplacementHelper.GetPropertyInfos(t) : null;

            // A failed lookup leaves _propInfo null, which makes the value read-only and Apply
            // return false.
            if (propInfosByName == null || !propInfosByName.TryGetValue(property.Name, out _propInfo))
            {
                IsValid = false;
                return; // invalid property name
            }

            _targetObject = instance;
            Value = _propInfo.GetValue(instance);
            PropertyInfo subPropInfo = null;
            // With a sub-property, the parent property's value becomes the write target. If that
            // value is null, Value and _targetObject end up null, so Apply returns false.
            if (!string.IsNullOrWhiteSpace(property.SubPropertyName))
            {
                // Sub-property type comes from the runtime value when present, otherwise from the
                // property type.
                Type t2 = Value?.GetType() ?? _propInfo.PropertyType;
                subPropInfo = t2.GetProperty(property.SubPropertyName, BindingFlags.Instance | BindingFlags.Public);
                if (subPropInfo == null)
                { 
                    IsValid = false;
                    return; // invalid sub property name
                }

                _propInfo = subPropInfo;
                _targetObject = Value;
                Value = Value == null ? null : subPropInfo.GetValue(Value);
            }

            // The edit starts equal to the original, so HasChanges is false until the user edits.
            _editedValue = Value;
            SetValueType(subPropInfo ?? _propInfo);
        }
  
        private void SetValueType(PropertyInfo propInfo)
        {
            // Nullable types are unwrapped, so int? is classified like int.
            var underlyingType = Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType;
            PropertyValueTypes propertyValueType = PropertyValueTypes.None;
            if (underlyingType == typeof(string))
                propertyValueType = PropertyValueTypes.String;
            else if (underlyingType == typeof(bool))
                propertyValueType = PropertyValueTypes.Boolean;
            else if (underlyingType.IsEnum)
            {
                propertyValueType = PropertyValueTypes.Enumeration;
                foreach (Enum val in Enum.GetValues(underlyingType).OfType<Enum>())
                    ((List<Enum>)ValueEnums).Add(val);
            }
            else if (underlyingType.IsPrimitive && IsNumber(Activator.CreateInstance(underlyingType)) || underlyingType == typeof(decimal))
                propertyValueType = PropertyValueTypes.Number;
            PropertyValueType = propertyValueType;
        }
        
        private static bool IsNumber(object obj)
        {
            if (obj == null)
                return false;
            switch (obj)
            {
                case int _:
                case uint _:
                case long _:
                case ulong _:
                case float _:
                case double _:
                case decimal _:
                    return true;
                default:
                    return false;
            }
        }

    }
}
