/*
 * Owns the property list of a Cof element (control, group or tab). The list is created lazily. On
 * first typed access, FillProperties fills it with defaults chosen from the marker interfaces the
 * concrete class implements. The same list is exposed read-only to callers and as a plain list to
 * the XML serializer. A list that is already non-empty, whether deserialized or passed to
 * InitializeProperties, is never completed with defaults. TryGetImageInfo combines the Image and
 * ImageData properties into an id and image pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Contains list of properties for Cof element. Main class for concrete names.
    /// </summary>
    [XmlInclude(typeof(Control))]
    [XmlInclude(typeof(Group))]
    [XmlInclude(typeof(Tab))]
    public abstract class PropertiesContainer : IPropertiesContainer
    {
        /// <summary>
        /// Property list.
        /// </summary>
        protected List<Property> _properties;

        /// <inheritdoc cref="IPropertiesContainer" />
        [XmlIgnore]
        public IReadOnlyCollection<Property> Properties
        {
            // Never returns null. AsReadOnly wraps the live list, so later additions and removals
            // show through the returned collection.
            get
            {
                if(_properties == null)
                {
                    _properties = new List<Property>();
                }

                return _properties.AsReadOnly();
            }
        }

        /// <summary>
        /// Gets the specified <see cref="Property"/>.
        /// </summary>
        [XmlIgnore]
        public Property this[PropertyType type] => _properties?.FirstOrDefault(p => p.Type == type);

        /// <inheritdoc />
        [XmlArray("Properties")]
        public List<Property> PropertiesForXmlSerialization
        {
            // The serializer reads and replaces the backing field itself, so a deserialized list
            // becomes the element's property list as loaded.
            get => _properties;
            set => _properties = value;
        }

        /// <summary>
        /// Initialization of properties from serialisation.
        /// </summary>
        public void InitializeProperties(IReadOnlyCollection<Property> readOnlyCollection)
        {
            if(readOnlyCollection == null)
            {
                // Creates the list first if nothing has created it yet, then empties it.
                if(_properties == null)
                {
                    _properties = new List<Property>();
                }

                _properties.Clear();
                return;
            }

            // Copies the references into a new list. Later changes to the passed collection do not
            // affect this container, but the Property objects are shared.
            _properties = new List<Property>(readOnlyCollection);
        }

        /// <inheritdoc cref="IPropertiesContainer" />
        public bool TryGetImageInfo(out KeyValuePair<string, Image> imageInfo)
        {
            // Every false return leaves imageInfo as the default pair with a null key and a null
            // image.
            imageInfo = default(KeyValuePair<string, Image>);
            try
            {
                // Without an image id the image data is never decoded.
                var imageId = this[PropertyType.Image]?.Value?.ToString() as string;
                if(string.IsNullOrWhiteSpace(imageId))
                {
                    return false;
                }

                // An element without an ImageData property yields a null image and returns false.
                var imageData = this[PropertyType.ImageData] as ImageDataProperty;
                var image = imageData?.GetImage();

                if(image == null)
                {
                    return false;
                }

                imageInfo = new KeyValuePair<string, Image>(imageId, image);

                return true;
            }
            catch(Exception e)
            {
                // Decoding errors, such as invalid Base64 in the image data, are logged as
                // warnings and reported as false.
                TraceLog.Warn(ApplicationBuilderLogCategory.Default, e);
            }

            return false;
        }

        /// <summary>
        /// Removes the first property that is a T or a subclass of it and returns it, or null. It
        /// does not call FillProperties, so on an unfilled container it returns null.
        /// </summary>
        internal T RemoveProperty<T>() where T : Property
        {
            var property = _properties?.FirstOrDefault(p => p is T);
            if(property != null)
            {
                _properties.Remove(property);
            }

            return property as T;
        }

        /// <summary>
        /// Gets the type specific <see cref="Property"/> .
        /// </summary>
        /// <typeparam name="T">Type of property.</typeparam>
        /// <returns>Property</returns>
        protected T GetProperty<T>() where T : Property
        {
            // Fills the default set first, so the first typed access on a new element creates its
            // properties. Returns null if T is not among them.
            FillProperties();

            return _properties.Find(prop => prop is T) as T;
        }

        /// <summary>
        /// Sets the property value.
        /// </summary>
        /// <typeparam name="T">Type of property.</typeparam>
        /// <param name="value">The value.</param>
        protected void SetPropertyValue<T>(object value) where T : Property
        {
            var property = GetProperty<T>();
            if (property == null)
            {
                // Setting a property the element does not support is silently ignored.
                return;
            }
            property.Value = value;
        }

        /// <summary>
        /// Resolves properties.
        /// </summary>
        protected void FillProperties()
        {
            if (_properties == null)
            {
                _properties = new List<Property>();
            }

            // Only an empty list is filled. A loaded list that lacks a property stays without it.
            if(_properties.Count != 0)
            {
                return;
            }

            // The order of the Add calls fixes the list order, and the Id property is always
            // first.
            _properties.Add(new IdProperty());

            // Separators and backstage menu groups get no Label, even when they implement
            // ISupportLabelProperty.
            if ((this is ISupportLabelProperty) &&
                !(this is CustomSeparator) &&
                !(this is CustomMenuSeparator) &&
                !(this is CustomBackstageMenuGroup))
            {
                _properties.Add(new LabelProperty());
            }

            if (this is ISupportHelperTextProperty)
            {
                _properties.Add(new HelperTextProperty());
            }

            if (this is ISupportDescriptionProperty)
            {
                _properties.Add(new DescriptionProperty());
            }

            if (this is ISupportMacro)
            {
                _properties.Add(new MacroProperty());
            }

            if (this is ISupportMacroPressedState)
            {
                _properties.Add(new MacroPressedStateProperty());
            }

            if (this is ISupportSizeProperty)
            {
                _properties.Add(new SizeProperty());
            }

            if (this is ISupportImageProperties)
            {
                // Image and ImageData are always added as a pair, which TryGetImageInfo relies on.
                _properties.Add(new ImageProperty());
                _properties.Add(new ImageDataProperty());
            }

            if (this is ISupportActivation)
            {
                _properties.Add(new ActivationStateProperty());
            }

            if (this is ISupportVisibilityDependencies)
            {
                _properties.Add(new VisibilityDependenciesProperty());
            }

            if (this is ISupportIsDefinitiveProperty)
            {
                _properties.Add(new IsDefinitiveProperty());
            }

            if (this is ISupportInsertPositionProperty)
            {
                _properties.Add(new InsertPositionProperty());
            }
        }
    }
}
