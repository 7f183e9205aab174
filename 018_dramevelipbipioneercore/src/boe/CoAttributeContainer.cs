using System;
using DrameVel.Cof.Framework.Utils.Collections;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// Represents the custom properties of an information object.
    /// </summary>
    public class CrCustomProperties : System.Collections.Generic.IEnumerable<CrCustomProperty>
    {
        #region custom properties

        /// <summary>
        /// The SI_SERVER polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_SERVER = "SI_SERVER";

        /// <summary>
        /// The SI_TYPE polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_TYPE = "SI_TYPE";

        /// <summary>
        /// The SI_VALUE polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_VALUE = "SI_VALUE";

        /// <summary>
        /// The SIP_VALUE polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SIP_VALUE = "SIP_VALUE";

        /// <summary>
        /// The SI_IS_REFERENCE polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_IS_REFERENCE = "SI_IS_REFERENCE";

        /// <summary>
        /// The SI_CONNECTION polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_CONNECTION = "SI_CONNECTION";

        /// <summary>
        /// The SI_CONNECTION_PARAMETERS polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_CONNECTION_PARAMETERS = "SI_CONNECTION_PARAMETERS";

        /// <summary>
        /// The SI_QUERIES polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_QUERIES = "SI_QUERIES";

        /// <summary>
        /// The SI_HAS_CHILDREN polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_HAS_CHILDREN = "SI_HAS_CHILDREN";

        /// <summary>
        /// The SI_SHARE_SETTINGS polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_SHARE_SETTINGS = "SI_SHARE_SETTINGS";

        /// <summary>
        /// The SI_OBJ_VERSION polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_OBJ_VERSION = "SI_OBJ_VERSION";

        /// <summary>
        /// The SI_READ_ONLY polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_READ_ONLY = "SI_READ_ONLY";

        /// <summary>
        /// The SI_ADDITIONAL_STATE polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_ADDITIONAL_STATE = "SI_ADDITIONAL_STATE";

        /// <summary>
        /// The SI_METADATA polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_METADATA = "SI_METADATA";

        /// <summary>
        /// The SI_CREATOR polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_CREATOR = "SI_CREATOR";

        /// <summary>
        /// The SI_TIMESTAMP polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_TIMESTAMP = "SI_TIMESTAMP";

        /// <summary>
        /// The SI_PLUGIN_VERSION polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_PLUGIN_VERSION = "SI_PLUGIN_VERSION";

        /// <summary>
        /// The SI_SERIALIZATION polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_SERIALIZATION = "SI_SERIALIZATION";

        /// <summary>
        /// The SI_SERIALIZATION_XML serialization type identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_SERIALIZATION_XML = "xml";

        /// <summary>
        /// The SI_CONDITIONAL_FORMATTINGS polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_CONDITIONAL_FORMATTINGS = "SI_CONDITIONAL_FORMATTINGS";

        /// <summary>
        /// The property SI_ID.
        /// </summary>
        public const string SI_ID = "SI_ID";

        #region crosstab specific constants

        /// <summary>
        /// The SI_FORMAT_TYPE polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_FORMAT_TYPE = "SI_FORMAT_TYPE";

        /// <summary>
        /// The SI_CUID polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_CUID = "SI_CUID";

        /// <summary>
        /// The SI_CUSTOM_GRID polymorphic property identifier.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_CUSTOM_GRID = "SI_CUSTOM_GRID";

        /// <summary>
        /// The SI_GRID_APPLY_DEFAULT_FORMATS polymorphic property identifier.
        /// Boolean value to determine if formats should be applied to grid or not.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_GRID_APPLY_DEFAULT_FORMATS = "SI_GRID_APPLY_DEFAULT_FORMATS";

        /// <summary>
        /// The SI_GRID_DISPLAY_SYMBOLS polymorphic property identifier.
        /// Boolean value to show sort symbols in grid.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_GRID_DISPLAY_SYMBOLS = "SI_GRID_DISPLAY_SYMBOLS";

        /// <summary>
        /// The SI_GRID_OPTIMUM_CELL_WIDTH_HEIGHT polymorphic property identifier.
        /// Boolean value, whether auto-fit is active or not.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_GRID_OPTIMUM_CELL_WIDTH_HEIGHT = "SI_GRID_OPTIMUM_CELL_WIDTH_HEIGHT";

        /// <summary>
        /// The SI_GRID_REPEAT_MEMBERS polymorphic property idendifier.
        /// Boolean value, whether repeat members labes as option auf.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_GRID_REPEAT_MEMBERS = "SI_GRID_REPEAT_MEMBERS";

        /// <summary>
        /// The SI_GRID_REPEAT_TITLES polymorphic property idendifier.
        /// Boolean values, whether header titles repeat on all pages.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_GRID_REPEAT_TITLES = "SI_GRID_REPEAT_TITLES";

        /// <summary>
        /// The SI_GRID_DISPLAY_SCALING_UNITS_IN_HEADER polymorphic property identifier.
        /// Boolean identification whether to display scaling units within header or cell display.
        /// </summary>
        /// <seealso cref="CrCustomProperty" />
        /// <seealso cref="CrCustomProperties" />
        public const string SI_GRID_DISPLAY_SCALING_UNITS_IN_HEADER = "SI_GRID_DISPLAY_SCALING_UNITS_IN_HEADER";

        #endregion crosstab specific constants
        #endregion custom properties

        #region custom property type

        /// <summary>
        /// The property types supported.
        /// </summary>
        public enum PropertyType
        {
            /// <summary>
            /// A Boolean property.
            /// </summary>
            Boolean,

            /// <summary>
            /// A property consisting of other custom properties.
            /// </summary>
            CustomeProperties,

            /// <summary>
            /// A date property.
            /// </summary>
            Date,

            /// <summary>
            /// A double property.
            /// </summary>
            Double,

            /// <summary>
            /// An integer property.
            /// </summary>
            Integer,

            /// <summary>
            /// A string property.
            /// </summary>
            String
        }

        #endregion

        /// <summary>
        /// An ordered dictionary keeps insertion order, and that order is what both name and index
        /// lookups and enumeration follow.
        /// </summary>
        private DrameVel.Cof.Framework.Utils.Collections.OrderedDictionary<string, CrCustomProperty> mProperties;

        public CrCustomProperties()
        {
            mProperties = new OrderedDictionary<string, CrCustomProperty>();
        }

        /// <summary>
        /// Returns the number of properties.
        /// </summary>
        /// <value>Number of properties</value>
        public int Count
        {
            get { return mProperties.Count; }
        }

        /// <summary>
        /// Clears all custom properties.
        /// </summary>
        public void Clear()
        {
            mProperties.Clear();
        }

        /// <summary>
        /// Adds a bool property with the name <paramref name="iName"/> and value <paramref name="iValue"/> to the custom properties.
        /// </summary>
        /// <param name="iName">
        /// The property name.
        /// </param>
        /// <param name="iValue">
        /// The property value.
        /// </param>
        public void AddBoolProperty(string iName, bool iValue)
        {
            this.AddProperty(iName, PropertyType.Boolean, iValue);
        }

        /// <summary>
        /// Adds a date property with the name <paramref name="iName"/> and value <paramref name="iValue"/> to the custom properties.
        /// </summary>
        /// <param name="iName">
        /// The property name.
        /// </param>
        /// <param name="iValue">
        /// The property value.
        /// </param>
        public void AddDateProperty(string iName, DateTime iValue)
        {
            this.AddProperty(iName, PropertyType.Date, iValue);
        }

        /// <summary>
        /// Adds a double property with the name <paramref name="iName"/> and value <paramref name="iValue"/> to the custom properties.
        /// </summary>
        /// <param name="iName">
        /// The property name.
        /// </param>
        /// <param name="iValue">
        /// The property value.
        /// </param>
        public void AddDoubleProperty(string iName, double iValue)
        {
            this.AddProperty(iName, PropertyType.Double, iValue);
        }

        /// <summary>
        /// Adds a string property with the name <paramref name="iName"/> and value <paramref name="iValue"/> to the custom properties.
        /// </summary>
        /// <param name="iName">
        /// The property name.
        /// </param>
        /// <param name="iValue">
        /// The property value.
        /// </param>
        public void AddStringProperty(string iName, string iValue)
        {
            this.AddProperty(iName, PropertyType.String, iValue);
        }

        /// <summary>
        /// Adds an int property with the name <paramref name="iName"/> and value <paramref name="iValue"/> to the custom properties.
        /// </summary>
        /// <param name="iName">
        /// The property name.
        /// </param>
        /// <param name="iValue">
        /// The property value.
        /// </param>
        public void AddIntegerProperty(string iName, int iValue)
        {
            this.AddProperty(iName, PropertyType.Integer, iValue);
        }

        /// <summary>
        /// Adds a custom properties property with the name <paramref name="iName"/> and value <paramref name="iValue"/> to the custom properties.
        /// </summary>
        /// <param name="iName">
        /// The property name.
        /// </param>
        /// <param name="iValue">
        /// The property value.
        /// </param>
        public void AddCustomProperites(string iName, CrCustomProperties iValue)
        {
            this.AddProperty(iName, PropertyType.CustomeProperties, iValue);
        }

        /// <summary>
        /// Returns the <see cref="CrCustomProperty"/> with the name <paramref name="iName"/>
        /// </summary>
        /// <param name="iName">The property Name</param>
        /// <returns>The *<see cref="CrCustomProperty"/>* for paramater <paramref name="iName"/></returns>
        public CrCustomProperty GetProperty(string iName)
        {
            CrCustomProperty tmpProperty = null;
            // A missing name returns null instead of throwing. A null name is passed on to the
            // dictionary as it is.
            mProperties.TryGetValue(iName, out tmpProperty);
            return tmpProperty;
        }

        /// <summary>
        /// Returns the <see cref="CrCustomProperty"/> with the index <paramref name="iIndex"/>
        /// </summary>
        /// <param name="iIndex">the index of the property</param>
        /// <returns>The *<see cref="CrCustomProperty"/>* for paramater <paramref name="iIndex"/></returns>
        public CrCustomProperty GetProperty(int iIndex)
        {
            // mProperties is always set in the constructor, so this check only matters in
            // defensive terms.
            if (mProperties == null)
                return null;

            // Indices past the end return null. For example, with 3 properties, index 3 returns
            // null. A negative index is not checked here and goes straight to the indexer.
            if (mProperties.Count - 1 < iIndex)
                return null;

            return mProperties[iIndex];
        }

        /// <summary>
        /// Adds the property with the name <paramref name="iName"/> and value <paramref name="iValue"/> to the custom properties.
        /// </summary>
        /// <param name="iName">
        /// The property name.
        /// </param>
        /// <param name="iType">
        /// The property type.
        /// </param>
        /// <param name="iValue">
        /// The property value.
        /// </param>
        private void AddProperty(string iName, PropertyType iType, object iValue)
        {
            CrCustomProperty tmpProperty = new CrCustomProperty(iName, iType, iValue);

            // Adding a name that already exists replaces the property, type included, and keeps
            // its original position. The name is never added twice.
            if (mProperties.ContainsKey(iName))
            {// update if custom properties id is equal
                mProperties[iName] = tmpProperty;
            }
            else
            {
                mProperties.Add(iName, tmpProperty); // add
            }
        }

        /// <summary>
        /// Implementation of getting the enumerator of the custom properties
        /// </summary>
        /// <returns>The custom properties enumerator</returns>
        public System.Collections.Generic.IEnumerator<CrCustomProperty> GetEnumerator()
        {
            // Only the values are yielded, in insertion order. Changing the collection during
            // enumeration depends on the behavior of the dictionary enumerator.
            foreach (var aKey in mProperties)
            {
                yield return aKey.Value;
            }
        }

        /// <summary>
        /// Implementation of getting the enumerator of the custom properties
        /// </summary>
        /// <returns>The custom properties enumerator</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            foreach (var aKey in mProperties)
            {
                yield return aKey.Value;
            }
        }
    }

    /// <summary>
    /// A BOE attribute.
    /// </summary>
    public class CrCustomProperty
    {
        private object mValue;
        private string mName;
        private CrCustomProperties.PropertyType mType;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrCustomProperty"/> class.
        /// </summary>
        /// <param name="iName">
        /// The attribute name.
        /// </param>
        /// <param name="iType">
        /// The attribute type.
        /// </param>
        /// <param name="iValue">
        /// The attribute value.
        /// </param>
        public CrCustomProperty(string iName, CrCustomProperties.PropertyType iType, object iValue)
        {
            this.mName = iName;
            this.mType = iType;
            this.mValue = iValue;
        }

        /// <summary>
        /// Gets the attribute value.
        /// </summary>
        public object Value
        {
            get { return this.mValue; }
        }

        /// <summary>
        /// Gets the attribute name.
        /// </summary>
        public string Name
        {
            get { return this.mName; }
        }

        /// <summary>
        /// Gets the attribute type.
        /// </summary>
        public CrCustomProperties.PropertyType Type
        {
            get { return this.mType; }
        }
    }
}
