/*
 * Holds one dimension of a query view, built either from a name and description alone or from a
 * dimension group JSON object. The JSON constructor reads the name, key attribute and description,
 * groups the "Hierarchies" array by each entry's "KeyAttributeName" into a map, and keeps the
 * "Attributes" array both raw and as display attributes derived by the meta object. The
 * characteristics list starts empty and is filled afterwards through addCharacteristic, which
 * skips entries already present. hasHierarchy and getCharacteristicHierarchies read the hierarchy
 * map, which stays null for dimensions made with the name and description constructor, so those
 * calls report false and null there.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel
{
        namespace ip
        {
            namespace bi
            {
                namespace bics
                {
                    namespace dataaccess
                    {
                        namespace resource
                        {
                            namespace impl
                            {
                                namespace ina
                                {
                                    namespace queryview
                                    {

                                        using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
                                        using dramevel.ip.bi.@base.application.@base;
                                        using Object = java.lang.Object;
                                        using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;

                                        /// <summary>
                                        /// Implementation of IProviderMdDimension for INA
                                        /// </summary>
                                        [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdDimension" })]
                                        public class INADimension : Object, IProviderMdDimension
                                        {

                                            /// <summary>
                                            /// The name of the dimension
                                            /// </summary>
                                            private System.String name;

                                            /// <summary>
                                            /// The description of the dimension
                                            /// </summary>
                                            private System.String description;

                                            /// <summary>
                                            /// List of characteristics that belong to dimension
                                            /// </summary>
                                            private IModifiableList characteristics;

                                            // Key attribute read from the "KeyAttribute" field of
                                            // the dimension group JSON; it stays null when the
                                            // dimension is made with the name and description
                                            // constructor.
                                            private System.String keyAttribute;

                                            // Display attributes derived by the meta object from
                                            // the "Attributes" array and the isDwc flag; null for
                                            // dimensions made with the name and description
                                            // constructor.
                                            private java.util.List displayAttributes;

                                            // The "Attributes" array exactly as read from the
                                            // dimension group JSON, kept next to the derived
                                            // display attributes.
                                            private dramevel.ip.bi.bics.json.api.IJsonArray dimensionAttributes;

                                            /// <summary>
                                            /// Map to hold all available characteristic hierarchies
                                            /// </summary>
                                            private java.util.HashMap hierarchies;

                                            ///<inheritdoc/>
                                            public virtual IUnmodifiableList getMdCharacteristics()
                                            {
                                                // Returns the same list object that
                                                // addCharacteristic appends to, so holders of this
                                                // reference see characteristics added later.
                                                return characteristics;
                                            }

                                            /// <summary>
                                            /// Checks whether the characteristic has given hierarchy
                                            /// </summary>
                                            /// <param name="characteristicName"> characteristic name </param>
                                            /// <param name="hierarchyName"> hierarchy name </param>
                                            /// <returns> true, if given hierarchy is supported for given characteristic </returns>
                                            internal virtual System.Boolean hasHierarchy(System.String characteristicName, System.String hierarchyName)
                                            {
                                                // The null check covers dimensions made with the
                                                // name and description constructor, where
                                                // parseHierarchies never ran and the map was never
                                                // created.
                                                if (hierarchies != null && hierarchies.containsKey(characteristicName))
                                                {
                                                    // The cast holds because parseHierarchies only ever
                                                    // puts JSON arrays into the map.
                                                    dramevel.ip.bi.bics.json.api.IJsonArray hiers = (dramevel.ip.bi.bics.json.api.IJsonArray)hierarchies.get(characteristicName);
                                                    for (int i = 0; i < hiers.length(); i++)
                                                    {
                                                        dramevel.ip.bi.bics.json.api.IJsonObject hier = hiers.getJSONObject(i);
                                                        // Matches on the "Name" entry of each hierarchy
                                                        // object. With CITY mapped to
                                                        // [{"Name":"H1"},{"Name":"H2"}], a call with CITY
                                                        // and H2 returns true on the second entry, while
                                                        // CITY with H3 or REGION with H1 falls through to
                                                        // false.
                                                        if (((Object)hier.get("Name")).Equals(hierarchyName))
                                                        {
                                                            return true;
                                                        }
                                                    }
                                                }
                                                // Reached when there is no map, the characteristic
                                                // has no entry, or no hierarchy in its array carries
                                                // the given name.
                                                return false;
                                            }

                                            /// <summary>
                                            /// Gets list of display attributes of the dimension
                                            /// </summary>
                                            ///  <returns> list of display attributes as JSON objects </returns>
                                            public virtual java.util.List getDisplayAttributes()
                                            {
                                                // Built once in the JSON constructor; null for
                                                // dimensions made with the name and description
                                                // constructor.
                                                return displayAttributes;
                                            }

                                            // Returns the raw "Attributes" array, unlike
                                            // getDisplayAttributes, which returns the list derived
                                            // from it.
                                            public virtual dramevel.ip.bi.bics.json.api.IJsonArray getDimensionAttributes()
                                            {
                                                return dimensionAttributes;
                                            }

                                            // Null unless the dimension was built from JSON.
                                            public virtual System.String getKeyAttribute()
                                            {
                                                return keyAttribute;
                                            }

                                            /// <summary>
                                            /// Create a new INA dimension
                                            /// </summary>
                                            /// <param name="name"> the name of the dimension </param>
                                            /// <param name="description"> the description </param>
                                            internal INADimension(System.String name, System.String description)
                                            {
                                                // Only name, description and an empty
                                                // characteristics list are set here, so hierarchies,
                                                // key attribute and both attribute fields stay null.
                                                this.name = name;
                                                this.description = description;
                                                this.characteristics = ModifiableList.createModifiableList(null);
                                            }

                                            // Reads the name, key attribute, description,
                                            // "Hierarchies" and "Attributes" from the group JSON;
                                            // parseHierarchies walks the hierarchies array by its
                                            // length, so that array has to be present.
                                            public INADimension(dramevel.ip.bi.bics.json.api.IJsonObject dimensionGroupJSON, INAMetaObject metaObject, System.Boolean isDwc)
                                            {
                                                this.name = dimensionGroupJSON.getString("Name");
                                                this.keyAttribute = dimensionGroupJSON.getString("KeyAttribute");
                                                this.description = dimensionGroupJSON.getString("Description");
                                                this.characteristics = ModifiableList.createModifiableList(null);
                                                parseHierarchies(dimensionGroupJSON.getJSONArray("Hierarchies"));
                                                // Turning the attributes into display attributes is
                                                // left to the meta object, which receives the isDwc
                                                // flag unchanged.
                                                this.displayAttributes = metaObject.getDimensionDisplayAttributes(dimensionGroupJSON.getJSONArray("Attributes"), isDwc);
                                                // The same "Attributes" array is read a second time
                                                // and stored as it is.
                                                this.dimensionAttributes = dimensionGroupJSON.getJSONArray("Attributes");
                                            }

                                            /// <summary>
                                            /// Gets list of available hierarchies for given characteristic
                                            /// </summary>
                                            /// <param name="characteristicName"> characteristicName </param>
                                            /// <returns> list of available hierarchies in JSON </returns>
                                            public virtual dramevel.ip.bi.bics.json.api.IJsonArray getCharacteristicHierarchies(System.String characteristicName)
                                            {
                                                // The one-argument hasHierarchy covers both a
                                                // missing map and an unknown characteristic before
                                                // the map is read.
                                                if (hasHierarchy(characteristicName))
                                                {
                                                    return (dramevel.ip.bi.bics.json.api.IJsonArray)hierarchies.get(characteristicName);
                                                }
                                                // Callers get null, not an empty array, when the
                                                // characteristic has no hierarchy.
                                                return null;
                                            }

                                            /// <summary>
                                            /// Add characteristic to dimension if it is not already added
                                            /// </summary>
                                            ///  <param name="characteristic"> the characteristic </param>
                                            public virtual void addCharacteristic(INAQvCharacteristic characteristic)
                                            {
                                                // The contains check keeps each characteristic in
                                                // the list at most once, so repeated calls with an
                                                // equal characteristic add nothing.
                                                if (!this.characteristics.contains(characteristic))
                                                {
                                                    this.characteristics.add(characteristic);
                                                }
                                            }

                                            /// <summary>
                                            /// Parses the hierarchies and create a map
                                            /// </summary>
                                            /// <param name="hierarchiesJSON"> the hierarchies as a JSON Array ([{"Name": "H1", "KeyAttributeName": "CITY"}]) </param>
                                            private void parseHierarchies(dramevel.ip.bi.bics.json.api.IJsonArray hierarchiesJSON)
                                            {
                                                // Replaces any earlier map, so the map reflects only
                                                // the array passed in the latest call.
                                                hierarchies = new java.util.HashMap();
                                                for (System.Int32 i = 0; i < hierarchiesJSON.length(); i++)
                                                {
                                                    dramevel.ip.bi.bics.json.api.IJsonObject hierarchy = hierarchiesJSON.getJSONObject(i);
                                                    // Groups hierarchies by the characteristic they
                                                    // belong to. For
                                                    // [{"Name":"H1","KeyAttributeName":"CITY"},{"Name":"H2","KeyAttributeName":"CITY"},{"Name":"H3","KeyAttributeName":"REGION"}]
                                                    // the map ends as CITY → [H1, H2] and REGION → [H3],
                                                    // keeping array order within each group.
                                                    System.String characteristicName = hierarchy.getString("KeyAttributeName");
                                                    if (!hierarchies.containsKey(characteristicName))
                                                    {
                                                        // The array for a characteristic is created on its
                                                        // first hierarchy, so every key in the map has at
                                                        // least one entry.
                                                        hierarchies.put(characteristicName, dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray());
                                                    }
                                                    ((dramevel.ip.bi.bics.json.api.IJsonArray)hierarchies.get(characteristicName)).put(hierarchy);
                                                }
                                            }

                                            /// <summary>
                                            /// Checks whether given characteristic has hierarchy or not
                                            /// </summary>
                                            /// <param name="characteristicName"> the name of the characteristic (e.g. CITY) </param>
                                            /// <returns> true if the characteristic has hierarchy (one or more) </returns>
                                            internal virtual System.Boolean hasHierarchy(System.String characteristicName)
                                            {
                                                // A key in the map always has at least one
                                                // hierarchy, because parseHierarchies creates an
                                                // array only when it adds an entry to it.
                                                if (hierarchies != null && hierarchies.containsKey(characteristicName))
                                                {
                                                    return true;
                                                }
                                                return false;
                                            }

                                            ///<inheritdoc/>
                                            public virtual System.String getName()
                                            {
                                                return name;
                                            }

                                            ///<inheritdoc/>
                                            public virtual System.Boolean hasAlternativeName()
                                            {
                                                // Dimensions here carry no alternative name;
                                                // getAlternativeName returns null to match.
                                                return false;
                                            }

                                            ///<inheritdoc/>
                                            public virtual System.String getAlternativeName()
                                            {
                                                return null;
                                            }

                                            ///<inheritdoc/>
                                            public virtual System.String getText()
                                            {
                                                // The description from the constructor serves as the
                                                // dimension's text.
                                                return description;
                                            }

                                            /// <inheritdoc>
                                            [LineNumberTable(135)]
                                            public override System.String ToString()
                                            {
                                                // Prints the dimension name, which is null if the
                                                // constructor was given none.
                                                return getName();
                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }

        }


}
