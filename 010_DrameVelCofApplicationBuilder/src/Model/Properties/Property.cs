/*
 * Serves as the base type for every Cof element property. Each property has a PropertyType, a
 * localized Name, a Value, visibility and a mandatory flag, and the XmlInclude list lets the
 * serializer round-trip the concrete subclasses. ValidatePropertyValue checks a candidate value in
 * the given PropertyMode: it checks mandatory and length rules first, then, for Id properties, XML
 * name syntax and uniqueness in the current profile, and registers the new identifier during
 * edits. HandleValidationError returns the message in Validation mode and throws in every other
 * mode. OnTheFlyProperties is a static registry, built by reflection, of the property types marked
 * with OnTheFlyAttribute and the artefacts each applies to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Utilities;

using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines a Cof Element property.
    /// </summary>
    [XmlInclude(typeof(IdProperty))]
    [XmlInclude(typeof(LabelProperty))]
    [XmlInclude(typeof(HelperTextProperty))]
    [XmlInclude(typeof(DescriptionProperty))]
    [XmlInclude(typeof(IsDefinitiveProperty))]
    [XmlInclude(typeof(MacroProperty))]
    [XmlInclude(typeof(ImageProperty))]
    [XmlInclude(typeof(ImageDataProperty))]
    [XmlInclude(typeof(SizeProperty))]
    [XmlInclude(typeof(MacroPressedStateProperty))]
    [XmlInclude(typeof(ActivationStateProperty))]
    [XmlInclude(typeof(VisibilityDependenciesProperty))]
    [XmlInclude(typeof(InsertPositionProperty))]
    public abstract class Property : IProperty
    {
        /// <summary>
        /// Maps a PropertyType name to its compatible artefact ids. A null set means any artefact.
        /// Built once, on first access.
        /// </summary>
        static Dictionary<string, HashSet<string>> _onTheFlyProperties;
        object _value;

        /// <summary>
        /// Gets information if onTheFly attribute is set for provided property name and artefact.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="artefact">Awaited artefact name.</param>
        public static bool IsOnTheFlyProperty(string propertyName, CofArtefact artefact)
        {
            if(string.IsNullOrWhiteSpace(propertyName))
            {
                return false;
            }

            if(!OnTheFlyProperties.TryGetValue(propertyName, out HashSet<string> artefactList))
            {
                return false;
            }

            // No artefact restriction was declared, so every artefact matches.
            if(artefactList == null)
            {
                return true;
            }

            // Otherwise the artefact's Id must be in the declared set.
            return artefactList.Contains(artefact.Id);
        }

        /// <summary>
        /// Gets a dictionary or properties where OnTheFly attribute is set.
        /// </summary>
        /// <value>
        /// OnTheFly property dictionary.
        /// </value>
        public static Dictionary<string, HashSet<string>> OnTheFlyProperties
        {
            get
            {
                if(_onTheFlyProperties == null)
                {
                    _onTheFlyProperties = new Dictionary<string, HashSet<string>>();

                    // IsDefined with inherit true also matches subclasses that only inherit the
                    // attribute, but GetCustomAttributes with false then finds nothing for them
                    // and the check below skips them.
                    foreach(var type in typeof(Property).Assembly.GetTypes()
                        .Where(t => t.IsSubclassOf(typeof(Property)) &&
                            !t.IsAbstract &&
                            t.IsDefined(typeof(ViewModel.Utils.OnTheFlyAttribute), true)))
                    {
                        // An instance is created only to read the Type its constructor assigns,
                        // which needs a public parameterless constructor.
                        var property = Activator.CreateInstance(type) as Property;
                        if(property == null)
                        {
                            continue;
                        }

                        // The key is the enum name, for example "Macro" for a MacroProperty whose
                        // Type is PropertyType.Macro.
                        var key = property.Type.ToString();
                        var attributeData = type.GetCustomAttributes(typeof(ViewModel.Utils.OnTheFlyAttribute), false);
                        if(attributeData.Length == 0)
                        {
                            continue;
                        }

                        var attribute = attributeData[0] as OnTheFlyAttribute;
                        if(attribute == null)
                        {
                            continue;
                        }

                        var artefactList = attribute.CompatibleArtefacts;
                        HashSet<string> list = null;
                        // A null or empty CompatibleArtefacts leaves the set null, which means any
                        // artefact.
                        if(!((artefactList == null) || (artefactList.Length == 0)))
                        {
                            list = new HashSet<string>(artefactList);
                        }

                        // Dictionary.Add throws if two marked classes share the same PropertyType.
                        _onTheFlyProperties.Add(key, list);
                    }
                }

                return _onTheFlyProperties;
            }
        }

        /// <summary>
        /// Gets the type of the property.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        [XmlIgnore]
        public PropertyType Type { get; set; }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [XmlIgnore]
        public string Name { get; set; }

        /// <summary>
        /// Gets the flag that defines that the property is mandatory.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsMandatory => false;

        /// <inheritdoc />
        [XmlIgnore]
        public bool IsVisible
        {
            // Defaults to true through the field initializer below; IdProperty overrides this on
            // construction.
            get => this._isVisible;
            set => this._isVisible = value;
        }

        private bool _isVisible = true;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public virtual object Value
        {
            get => _value;
            set => _value = value;
        }

        /// <summary>
        /// The displayed value
        /// </summary>
        [XmlIgnore]
        public virtual object DisplayValue
        {
            // Non-string values read back as null here. The setter goes through the virtual Value
            // setter, so subclass logic runs.
            get => Value as string;
            set => Value = value;
        }

        /// <inheritdoc />
        public virtual bool IsEmpty
        {
            get
            {
                // Whitespace-only strings count as non-empty, and any non-string value, such as an
                // enum or bool, is never empty.
                if(Value == null)
                {
                    return true;
                }

                if(Value is string stringValue)
                {
                    return string.IsNullOrEmpty(stringValue);
                }

                return false;
            }
        }

        /// <summary>
        /// Validates the property value.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        /// <param name="currentValue">The current value.</param>
        /// <param name="artefact">The owner of the property.</param>
        /// <param name="mode">The mode that is used during property change.</param>
        /// <param name="status">Property validation status (ValidationStatus enumeration)</param>
        /// <returns>
        /// Error message or null if no error occurred.
        /// </returns>
        /// <exception cref="ArgumentException">Thrown if an error occured and no error message is wanted.</exception>
        internal string ValidatePropertyValue(object newValue,
            object currentValue,
            CofArtefact artefact,
            PropertyMode mode,
            out PropertyValidationStatus status)
        {
            // The checks run in order and the first failure wins. Each failure sets status and
            // goes through HandleValidationError.
            status = PropertyValidationStatus.NoError;

            if(IsMandatory && (newValue == null))
            {
                status = PropertyValidationStatus.EmptyMandatoryValue;
                return HandleValidationError(mode, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PropertyEmpty", "The {0} property value cannot be empty.", Name));
            }

            var stringValue = newValue as string;
            // On a mandatory property a non-null, non-string value also fails here, because
            // stringValue is then null.
            if(IsMandatory && string.IsNullOrWhiteSpace(stringValue))
            {
                status = PropertyValidationStatus.EmptyMandatoryValue;
                return HandleValidationError(mode, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PropertyEmpty", "The {0} property value cannot be empty.", Name));
            }

            if(stringValue != null && stringValue.Length > ApplicationBuilderConstants.CustomUiAttributeMaximumLength)
            {
                status = PropertyValidationStatus.ValueIsTooLong;
                // The message states the limit plus one as an exclusive bound: with a maximum of N
                // it reads "less than N+1".
                return HandleValidationError(mode, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PropertyValueTooLong", "The {0} property value must be less than {1} characters.", Name, ApplicationBuilderConstants.CustomUiAttributeMaximumLength + 1));
            }

            if(Type == PropertyType.Id)
            {
                // An empty identifier is rejected in Edition and Validation modes and accepted in
                // every other mode.
                if(string.IsNullOrEmpty(stringValue))
                {
                    if(mode == PropertyMode.Edition || mode == PropertyMode.Validation)
                    {
                        status = PropertyValidationStatus.EmptyMandatoryValue;
                        return HandleValidationError(mode, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PropertyEmpty", "The {0} property value cannot be empty.", Name));
                    }

                    return null;
                }

                try
                {
                    // Throws an XmlException for anything that is not an XML NCName. For example,
                    // "1abc" fails because it starts with a digit, and "a:b" fails because it
                    // contains a colon.
                    XmlConvert.VerifyNCName(stringValue);
                }
                catch(Exception ex)
                {
                    TraceLog.Error(ApplicationBuilderLogCategory.Default, ex, "The Id property value '{0}' is not valid", stringValue);
                    status = PropertyValidationStatus.ValueIsInvalid;
                    return HandleValidationError(mode, ex.Message);
                }

                bool requestCheck = false;
                if(mode == PropertyMode.Creation || mode == PropertyMode.Validation)
                {
                    requestCheck = true;
                }
                else if(mode == PropertyMode.Edition)
                {
                    // When an edit keeps the same text, for example "btnA" to "btnA", the
                    // uniqueness check is skipped so an element does not clash with its own
                    // identifier.
                    requestCheck = string.Compare(stringValue, currentValue as string, StringComparison.InvariantCulture) != 0;
                }

                if(requestCheck &&
                   ProfileManager.CurrentProfile.CofCustomUi.IsIdentifierUnique(stringValue, artefact, mode))
                {
                    if(mode == PropertyMode.Edition)
                    {
                        // The registry is updated during validation, before the caller assigns the
                        // new value.
                        ProfileManager.CurrentProfile.CofCustomUi.UnregisterIdentifier(currentValue as string, artefact);
                        ProfileManager.CurrentProfile.CofCustomUi.RegisterIdentifier(stringValue, artefact);
                    }
                }
                else if(requestCheck)
                {
                    status = PropertyValidationStatus.DuplicatedIdentifier;
                    return HandleValidationError(mode, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.IdentifierNotUnique", "The identifier '{0}' already exists in the current profile.", stringValue));
                }
            }

            return null;
        }

        private string HandleValidationError(PropertyMode mode, string errorMessage)
        {
            // Only Validation mode collects messages; every other mode turns the error into an
            // ArgumentException.
            if(mode == PropertyMode.Validation)
            {
                return errorMessage;
            }

            throw new ArgumentException(errorMessage);
        }
    }
}
