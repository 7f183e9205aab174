/*
 * Reads typed configuration values by name from two layers: an optional map of overriding entries,
 * which is checked first, and an IPropertiesProvider behind it. The static factory builds an
 * instance through ObjectFactoryService for a session and then calls setupGenericPropertiesAccess,
 * which stores both layers. Until that call both layers are null, so every typed getter returns
 * its default. Each typed getter calls getProperty and converts the object that comes back,
 * whether Boolean, Integer, Character, Number or text. When the type or the text doesn't fit, it
 * falls back to the caller's default. The RSAdminParameter overloads only take the parameter's
 * name and delegate to the string-keyed versions.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.io;
using java.lang;
using java.net;
using java.text;
using java.util;

using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.@base.rsadmin;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.application.environment.impl
{

    [Implements(new string[] { "dramevel.ip.bi.base.application.environment.impl.IPropertiesAccessBase" })]
    public partial class GenericPropertiesAccess : java.lang.Object, IPropertiesAccessBase, IPropertiesAccess, IPropertiesProvider
    {
        // Creates the instance through the session's object factory rather than with new, then
        // hands it the provider and the overrides; lookups only see values once that setup call
        // has run. The overriding map may be null, in which case every lookup goes straight to the
        // provider.
        [LineNumberTable(new byte[] { 159, 164, 123, 136 }), MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Lcom/sap/ip/bi/base/application/environment/IPropertiesProvider;Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;)Lcom/sap/ip/bi/base/application/environment/impl/IPropertiesAccessBase;")]
        public static IPropertiesAccessBase createGenericPropertiesAccess(ISessionAnchor sessionAnchor, IPropertiesProvider provider, Map overloadingProperties)
        {
            IPropertiesAccessBase propertiesAccession = (IPropertiesAccessBase)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(GenericPropertiesAccess).TypeHandle));
            propertiesAccession.setupGenericPropertiesAccess(provider, overloadingProperties);
            return propertiesAccession;
        }

        // Converts the looked-up value to a bool: a Boolean is returned as is, an Integer is true
        // unless it is 0, and non-empty text is judged by its first character before falling back
        // to Boolean.parseBoolean. A missing value, empty text or a value of any other type yields
        // defaultValue.
        [LineNumberTable(new byte[] { 159, 131, 163, 136, 102, 107, 110, 107, 135, 108, 168, 127, 1, 98, 120, 162, 169, 107, 141, 103, 130, 194 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool getBooleanValue(string propertyName, bool defaultValue)
        {
            // The default goes through a byte and back to bool at the final return, which leaves
            // its value unchanged.
            int value_ = (int)Convert.ToByte(defaultValue);
            object property = getProperty(propertyName);
            if (property != null)
            {
                if (property is java.lang.Boolean)
                {
                    return ((java.lang.Boolean)property).booleanValue();
                }
                if (property is string)
                {
                    string txt = (string)property;
                    if (java.lang.String.instancehelper_length(txt) > 0)
                    {
                        int c = java.lang.String.instancehelper_charAt(txt, 0);
                        // A first character of 'x', 'X', '1' or 'T' means true and '0', 'F' or a
                        // space means false, whatever follows; for example "Txyz" gives true and
                        // "0.5" gives false.
                        if (c == 120 || c == 88 || c == 49 || c == 84)
                        {
                            return true;
                        }
                        switch (c)
                        {
                            case 48:
                            case 70:
                            case 32:
                                return false;
                        }
                        // Other text counts as true only when it equals "true" ignoring case, so
                        // "true" gives true while "yes" or "on" give false; a non-empty string
                        // never reaches the default.
                        return java.lang.Boolean.parseBoolean(txt);
                    }
                }
                else if (property is Integer)
                {
                    int i = ((Integer)property).intValue();
                    if (i == 0)
                    {
                        return false;
                    }
                    return true;
                }
            }
            return (int)((sbyte)value_) != 0;
        }

        // Returns the overriding map's entry when it is not null; otherwise it asks the provider.
        // An override can therefore hide a provider value, but a null override cannot remove one.
        // Override entries are cast to string, so the map is expected to hold text values. With
        // neither layer set the result is null, which each typed getter turns into its default.
        [LineNumberTable(new byte[] { 160, 120, 107, 146, 102, 194, 107, 143 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object getProperty(string propertyName)
        {
            string value;
            IPropertiesProvider propertiesProvider;
            if (overloadingProperties != null)
            {
                value = (string)overloadingProperties.get(propertyName);
                if (value != null)
                {
                    return value;
                }
            }
            propertiesProvider = provider;
            if (propertiesProvider != null)
            {
                return propertiesProvider.getProperty(propertyName);
            }
            return null;
        }

        // Converts the value to a single char: a Character as is, a Boolean to 'T' or 'F', text to
        // its first character and an Integer from 0 to 9 to its digit. Empty text, other integers
        // and other types give defaultValue.
        [LineNumberTable(new byte[] { 159, 120, 67, 136, 102, 107, 110, 107, 140, 102, 131, 99, 107, 135, 108, 138, 107, 140, 111, 230, 69 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual char getCharacterValue(string propertyName, char defaultValue)
        {
            int value_ = defaultValue;
            object property = getProperty(propertyName);
            if (property != null)
            {
                if (property is Character)
                {
                    return ((Character)property).charValue();
                }
                int i;
                if (property is java.lang.Boolean)
                {
                    i = ((java.lang.Boolean)property).booleanValue() ? 1 : 0;
                    if (i != 0)
                    {
                        return 'T';
                    }
                    return 'F';
                }
                if (property is string)
                {
                    string txt = (string)property;
                    if (java.lang.String.instancehelper_length(txt) > 0)
                    {
                        return java.lang.String.instancehelper_charAt(txt, 0);
                    }
                }
                else if (property is Integer)
                {
                    i = ((Integer)property).intValue();
                    // The digit is built by offsetting from '0': for i = 7, 48 + 7 = 55, which is
                    // '7'; 10 or -1 fall through to the default.
                    if (i >= 0 && i <= 9)
                    {
                        return (char)(48 + i);
                    }
                }
            }
            return (char)value_;
        }

        // Converts the value to an int: an Integer as is, a Boolean to 1 or 0, and text or a
        // Character by Integer.parseInt. A parse failure is caught and gives defaultValue, as do a
        // missing value and other Number types such as Long or Double.
        [LineNumberTable(new byte[] { 75, 136, 102, 107, 108, 107, 140, 102, 130, 98, 107, 167, 127, 15, 97, 130, 107, 136, 127, 24, 97, 226, 69 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getIntegerValue(string propertyName, int defaultValue)
        {
            object property = getProperty(propertyName);
            if (property != null)
            {
                if (property is Integer)
                {
                    return ((Integer)property).intValue();
                }
                if (property is java.lang.Boolean)
                {
                    int i = ((java.lang.Boolean)property).booleanValue() ? 1 : 0;
                    if (i != 0)
                    {
                        return 1;
                    }
                    return 0;
                }
                if (property is string)
                {
                    string txt = (string)property;
                    try
                    {
                        // Text must be a whole decimal number in int range: "-42" gives -42, while
                        // "4.2", " 42" or "3000000000" throw NumberFormatException and give the
                        // default.
                        return Integer.parseInt(txt);
                    }
                    catch (NumberFormatException)
                    {
                        return defaultValue;
                    }
                }
                if (property is Character)
                {
                    Character c = (Character)property;
                    try
                    {
                        // A Character is parsed as a one-character string, so '7' gives 7 and 'A'
                        // gives the default.
                        return Integer.parseInt(c.ToString());
                    }
                    catch (NumberFormatException)
                    {
                        return defaultValue;
                    }
                }
            }
            return defaultValue;
        }

        // Returns text unchanged and renders any other value with its toString, so an Integer 42
        // becomes "42" and a Boolean becomes "true" or "false"; only a missing value yields
        // defaultValue, which may be null.
        [LineNumberTable(new byte[] { 160, 106, 136, 102, 107, 135, 169 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getStringValue(string propertyName, string defaultValue)
        {
            object property = getProperty(propertyName);
            if (property != null)
            {
                if (property is string)
                {
                    return (string)property;
                }
                return ((java.lang.Object)property).ToString();
            }
            return defaultValue;
        }

        [LineNumberTable((ushort)215), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getStringValue(string propertyName)
        {
            // Passes null as the default, so a missing property gives null.
            return getStringValue(propertyName, null);
        }

        // Changes case only for LOWER_CASE and UPPER_CASE; any other Normalize value leaves the
        // text as found. A returned default is normalized too, and a null result is passed back
        // unchanged.
        [LineNumberTable(new byte[] { 160, 86, 137, 102, 107, 108, 112, 204 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getStringValue(string propertyName, string defaultValue, IPropertiesAccess.Normalize normalize)
        {
            string txt = getStringValue(propertyName, defaultValue);
            if (txt != null)
            {
                if ((object)normalize == (object)IPropertiesAccess.Normalize.LOWER_CASE)
                {
                    // Locale.ENGLISH keeps the case mapping the same whatever the system locale
                    // is, so an uppercase 'I' always becomes a plain 'i'.
                    txt = java.lang.String.instancehelper_toLowerCase(txt, Locale.ENGLISH);
                }
                else if ((object)normalize == (object)IPropertiesAccess.Normalize.UPPER_CASE)
                {
                    txt = java.lang.String.instancehelper_toUpperCase(txt, Locale.ENGLISH);
                }
            }
            return txt;
        }

        [LineNumberTable((ushort)120), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getIntegerValue(string propertyName)
        {
            // Missing or unconvertible values give 0.
            return getIntegerValue(propertyName, 0);
        }

        [LineNumberTable((ushort)160), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double getDoubleValue(string propertyName)
        {
            // A missing or unparseable value gives 0.0.
            return getDoubleValue(propertyName, 0.0);
        }

        // Reads a decimal number: a Number gives its double value and text is parsed. Text that
        // doesn't parse and values of other types give defaultValue instead of an error.
        public virtual double getDoubleValue(string propertyName, double defaultValue)
        {
            object property = getProperty(propertyName);
            // A Boolean or Character is neither a Number nor text here, so unlike getIntegerValue
            // it gives the default.
            if (property is java.lang.Number)
            {
                return ((java.lang.Number)property).doubleValue();
            }
            if (property is string)
            {
                try
                {
                    // parseDouble accepts forms such as "2.5", "-1e3" (giving -1000.0) and
                    // surrounding whitespace, while "abc" lands in the catch.
                    return java.lang.Double.parseDouble((string)property);
                }
                catch (NumberFormatException)
                {
                    return defaultValue;
                }
            }
            return defaultValue;
        }

        [LineNumberTable((ushort)42), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool getBooleanValue(string propertyName)
        {
            // A missing value gives false.
            return getBooleanValue(propertyName, false);
        }

        [LineNumberTable((ushort)83), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual char getCharacterValue(string propertyName)
        {
            // A missing value gives a space character.
            return getCharacterValue(propertyName, ' ');
        }
        // Copies the provider's cached properties into a new Properties object, so callers can
        // change the result without touching the provider's cache; a null from the provider gives
        // an empty set. The overriding map is not merged in, and the provider is called without a
        // null check, so it must have been set by setupGenericPropertiesAccess.
        [LineNumberTable(new byte[] { 160, 137, 140, 102, 102, 167 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Properties getCachedProperties()
        {
            Properties cachedProps = provider.getCachedProperties();
            Properties properties = new Properties();
            if (cachedProps != null)
            {
                properties.putAll(cachedProps);
            }
            return properties;
        }
        // Copies the provider's full set of properties in the same way as getCachedProperties;
        // putIntoCache is passed to the provider unchanged and overrides are again left out.
        [LineNumberTable(new byte[] { 159, 76, 67, 141, 102, 102, 167 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Properties getAllProperties(bool putIntoCache)
        {
            Properties allProps_ = provider.getAllProperties(putIntoCache);
            Properties properties = new Properties();
            if (allProps_ != null)
            {
                properties.putAll(allProps_);
            }
            return properties;
        }

        // This and the RSAdminParameter overloads below resolve the parameter to its name and call
        // the matching string-keyed getter, so they share its conversions and defaults.
        [LineNumberTable((ushort)276), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getStringValue(RSAdminParameter property, string defaultValue)
        {
            return getStringValue(property.getName(), defaultValue);
        }

        [LineNumberTable((ushort)281), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getStringValue(RSAdminParameter property)
        {
            return getStringValue(property.getName());
        }

        [LineNumberTable((ushort)286), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getStringValue(RSAdminParameter property, string defaultValue, IPropertiesAccess.Normalize normalize)
        {
            return getStringValue(property.getName(), defaultValue, normalize);
        }

        [LineNumberTable((ushort)291), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getIntegerValue(RSAdminParameter property, int defaultValue)
        {
            return getIntegerValue(property.getName(), defaultValue);
        }

        [LineNumberTable((ushort)296), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getIntegerValue(RSAdminParameter property)
        {
            return getIntegerValue(property.getName());
        }

        [LineNumberTable((ushort)306), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double getDoubleValue(RSAdminParameter property)
        {
            return getDoubleValue(property.getName());
        }

        public virtual double getDoubleValue(RSAdminParameter property, double defaultValue)
        {
            return getDoubleValue(property.getName(), defaultValue);
        }

        [LineNumberTable((ushort)311), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool getBooleanValue(RSAdminParameter property, bool defaultValue)
        {
            // The default goes through the same byte round trip as in the string-keyed version and
            // arrives unchanged.
            int value_ = (int)Convert.ToByte(defaultValue);
            return getBooleanValue(property.getName(), (int)((sbyte)value_) != 0);
        }

        [LineNumberTable((ushort)316), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool getBooleanValue(RSAdminParameter property)
        {
            return getBooleanValue(property.getName());
        }

        [LineNumberTable((ushort)321), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual char getCharacterValue(RSAdminParameter property, char defaultValue)
        {
            int value_ = defaultValue;
            return getCharacterValue(property.getName(), (char)value_);
        }

        [LineNumberTable((ushort)326), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual char getCharacterValue(RSAdminParameter property)
        {
            return getCharacterValue(property.getName());
        }
        // Stores both lookup layers, replacing any earlier ones; either may be null. The map is
        // kept by reference, not copied, and getProperty reads it on every lookup, so later
        // changes to the map show up in later lookups.
        [Signature("(Lcom/sap/ip/bi/base/application/environment/IPropertiesProvider;Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;)V")]
        public virtual void setupGenericPropertiesAccess(IPropertiesProvider provider, Map overloadingProperties)
        {
            this.provider = provider;
            this.overloadingProperties = overloadingProperties;
        }

        [LineNumberTable((ushort)14), MethodImpl(MethodImplOptions.NoInlining)]
        public GenericPropertiesAccess()
        {
        }
        // Second layer, asked only when the overriding map has no non-null entry for the name.
        private IPropertiesProvider provider;
        // First layer; when null, every lookup goes to the provider.
        [Signature("Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;")]
        private Map overloadingProperties;
    }
}
