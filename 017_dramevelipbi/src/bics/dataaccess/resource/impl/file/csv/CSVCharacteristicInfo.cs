/*
 * Builds FileProviderCharacteristic objects for characteristics and attributes from CSV metadata
 * rows, each row a string array. The code reads index 1 as a name, index 3 as a 1-based column
 * position that picks a FileProviderField, and index 5 as a presentation, where the exact text
 * "KEY" marks the row that creates the object. The constructor does all the work in a fixed order.
 * It creates characteristics from their KEY rows, adds the fields of their other rows, and gives
 * any characteristic that lacks DISPLAY_KEY its key field as DISPLAY_KEY. It then runs the same
 * steps for attributes and finally attaches each attribute to every characteristic whose name
 * equals the attribute's referenced field. The lookup methods and ToString only read the result.
 */
using System;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities;
using dramevel.ip.bi.util.builder.bi;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv
{
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
    internal sealed class CSVCharacteristicInfo : java.lang.Object
    {
        /// <summary>
        /// Filled only in the constructor. getListOfCharacteristics returns this list object
        /// itself, not a copy.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/FileProviderCharacteristic;>;")]
        private List characteristics;

        /// <summary>
        /// Attributes built from KEY rows. An attribute becomes reachable through
        /// getCharacteristicOrAttribute only once it is attached to a characteristic in the final
        /// linking step.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/FileProviderCharacteristic;>;")]
        private List attributes;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            159, 162, 104, 107, 203, 234, 69, 120, 170, 108,
            107, 103, 241, 57, 232, 79, 126, 159, 13, 116,
            242, 60, 232, 72, 170, 140, 124, 139, 109, 141,
            101, 110, 117, 242, 61, 233, 58, 233, 80, 127,
            1, 114, 116, 242, 61, 233, 74, 173, 133, 174,
            159, 1, 120, 233, 61, 233, 59, 233, 76
        })]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/csv/CSVRelationalProvider;[Lcom/sap/ip/bi/base/application/base/ValueType;Ljava/util/List<[Ljava/lang/String;>;Ljava/util/List<[Ljava/lang/String;>;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/csv/CSVFieldInfo;)V")]
        internal CSVCharacteristicInfo(CSVRelationalProvider p, dramevel.ip.bi.@base.application.@base.ValueType[] valueTypes, List characteristicList, List attributeList, CSVFieldInfo csvFieldInfo)
        {
            // Both lists must exist before createCharacteristics and createAttributes add to them.
            this.characteristics = (List)(new ArrayList());
            this.attributes = (List)(new ArrayList());
            // Creating every characteristic from its KEY row first lets the next loop find it by
            // name, whatever the row order. A non-key row can therefore come before its KEY row.
            this.createCharacteristics(p, characteristicList, csvFieldInfo);
            Iterator iterator = characteristicList.iterator();
            while (iterator.hasNext())
            {
                string[] objectInfo = (string[])(object)iterator.next();
                // The field is resolved for every row, key rows included, so each row's position
                // column is parsed even when the row is then skipped.
                FileProviderField field = this.getField(csvFieldInfo, objectInfo);
                if (!this.isKeyField(objectInfo))
                {
                    // The first characteristic with that name is used. A non-key row whose name
                    // has no KEY row gets null here and is skipped without error.
                    FileProviderCharacteristic characteristic = this.getCharacteristic(objectInfo[1]);
                    if (characteristic != null)
                    {
                        characteristic.addField(Presentation.get(objectInfo[5]), field);
                    }
                }
            }
            iterator = this.characteristics.iterator();
            while (iterator.hasNext())
            {
                FileProviderCharacteristic characteristic = (FileProviderCharacteristic)(object)iterator.next();
                // A characteristic that has KEY but no DISPLAY_KEY reuses its key field as
                // DISPLAY_KEY. The presentation is also added to the presentation list here.
                if (characteristic.getPresentations().contains((object)Presentation.KEY) && !characteristic.getPresentations().contains((object)Presentation.DISPLAY_KEY))
                {
                    characteristic.addField(Presentation.DISPLAY_KEY, characteristic.getKeyField());
                    characteristic.getPresentations().add((object)Presentation.DISPLAY_KEY);
                }
            }
            // Attributes are handled only after the characteristics are complete, and they follow
            // the same two-pass scheme.
            this.createAttributes(attributeList, csvFieldInfo);
            iterator = attributeList.iterator();
            while (iterator.hasNext())
            {
                string[] attributeValues = (string[])(object)iterator.next();
                FileProviderField field = this.getField(csvFieldInfo, attributeValues);
                if (!this.isKeyField(attributeValues))
                {
                    // Unlike the characteristic pass, this inner loop adds the field to every
                    // attribute with a matching name, not just the first one.
                    Iterator attributeIterator = this.attributes.iterator();
                    while (attributeIterator.hasNext())
                    {
                        FileProviderCharacteristic provAttribute = (FileProviderCharacteristic)(object)attributeIterator.next();
                        if (string.Equals(provAttribute.getName(), attributeValues[1]))
                        {
                            provAttribute.addField(Presentation.get(attributeValues[5]), field);
                        }
                    }
                }
            }
            iterator = this.attributes.iterator();
            while (iterator.hasNext())
            {
                FileProviderCharacteristic attribute2 = (FileProviderCharacteristic)(object)iterator.next();
                // An attribute with exactly one presentation (usually the one from its KEY row)
                // gets its key field as DISPLAY_KEY. An attribute with two or more presentations
                // is left as it is, even if none of them is DISPLAY_KEY.
                if (attribute2.getPresentations().size() == 1)
                {
                    attribute2.addField(Presentation.DISPLAY_KEY, attribute2.getKeyField());
                    attribute2.getPresentations().add((object)Presentation.DISPLAY_KEY);
                }
            }
            // Nested scan costing characteristics times attributes. Every attribute whose
            // referenced field equals a characteristic's name is attached, so the same attribute
            // can end up on several characteristics that share a name.
            Iterator chIter = this.characteristics.iterator();
            while (chIter.hasNext())
            {
                FileProviderCharacteristic ch = (FileProviderCharacteristic)(object)chIter.next();
                iterator = this.attributes.iterator();
                while (iterator.hasNext())
                {
                    FileProviderCharacteristic attribute = (FileProviderCharacteristic)(object)iterator.next();
                    if (string.Equals(ch.getName(), attribute.getReferencedField()))
                    {
                        ch.addAttributes(attribute);
                    }
                }
            }
        }

        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/FileProviderCharacteristic;>;")]
        internal List getListOfCharacteristics()
        {
            // Callers get the internal list itself, so any changes they make show up in this
            // object.
            return this.characteristics;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            76, 120, 169, 108, 109, 112, 237, 57, 232, 74
        })]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/csv/CSVRelationalProvider;Ljava/util/List<[Ljava/lang/String;>;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/csv/CSVFieldInfo;)V")]
        private void createCharacteristics(CSVRelationalProvider p, List characteristicList, CSVFieldInfo csvFieldInfo)
        {
            Iterator iterator = characteristicList.iterator();
            while (iterator.hasNext())
            {
                string[] objectInfo = (string[])(object)iterator.next();
                FileProviderField field = this.getField(csvFieldInfo, objectInfo);
                if (this.isKeyField(objectInfo))
                {
                    // The third constructor argument is taken unchanged from index 2 of the row.
                    FileProviderCharacteristic characteristic = new FileProviderCharacteristic(p, objectInfo[1], objectInfo[2]);
                    characteristic.addField(Presentation.get(objectInfo[5]), field);
                    this.characteristics.add((object)characteristic);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            90, 107
        })]
        private FileProviderField getField(CSVFieldInfo csvFieldInfo, string[] objectInfo)
        {
            // The CSV position is 1-based and the map key is 0-based: "1" looks up 0 and "3" looks
            // up 2. A non-numeric value makes parseInt throw NumberFormatException. A position
            // missing from the map gives a null field, which is passed on to addField as it is.
            int index = java.lang.Integer.parseInt(objectInfo[3]) - 1;
            object field = csvFieldInfo.getPositionFieldMap().get((object)java.lang.Integer.valueOf(index));
            return (FileProviderField)field;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(103)]
        private bool isKeyField(string[] objectInfo)
        {
            // Ordinal and case-sensitive, so "key" or " KEY" does not mark a key row. A null entry
            // compares as not equal rather than throwing.
            return string.Equals(objectInfo[5], "KEY");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            99, 125, 113, 2, 232, 69
        })]
        internal FileProviderCharacteristic getCharacteristic(string name)
        {
            // Linear search that returns the first match by exact name, or null when there is
            // none. Attributes are not searched.
            Iterator iterator = this.characteristics.iterator();
            while (iterator.hasNext())
            {
                FileProviderCharacteristic characteristic = (FileProviderCharacteristic)(object)iterator.next();
                if (string.Equals(characteristic.getName(), name))
                {
                    return characteristic;
                }
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Ljava/util/List<[Ljava/lang/String;>;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/csv/CSVFieldInfo;)V")]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            61, 120, 137, 108, 111, 112, 237, 58, 232, 73
        })]
        public void createAttributes(List attributeList, CSVFieldInfo csvFieldInfo)
        {
            Iterator iterator = attributeList.iterator();
            while (iterator.hasNext())
            {
                string[] attributeValues = (string[])(object)iterator.next();
                FileProviderField field = this.getField(csvFieldInfo, attributeValues);
                if (this.isKeyField(attributeValues))
                {
                    // Unlike a characteristic, an attribute is built without the provider, and the
                    // first argument comes from index 4 of the row.
                    FileProviderCharacteristic attribute = new FileProviderCharacteristic(attributeValues[4], attributeValues[1], attributeValues[2]);
                    attribute.addField(Presentation.get(attributeValues[5]), field);
                    this.attributes.add((object)attribute);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            108, 125, 113, 2, 232, 69, 125, 107, 125, 113,
            2, 8, 232, 73
        })]
        internal FileProviderCharacteristic getCharacteristicOrAttribute(string name)
        {
            // Characteristics are searched first, so a characteristic wins over an attached
            // attribute with the same name.
            Iterator iterator = this.characteristics.iterator();
            while (iterator.hasNext())
            {
                FileProviderCharacteristic characteristic = (FileProviderCharacteristic)(object)iterator.next();
                if (string.Equals(characteristic.getName(), name))
                {
                    return characteristic;
                }
            }
            // The second pass looks only at attributes attached to characteristics, in
            // characteristic order, and returns the first match.
            iterator = this.characteristics.iterator();
            while (iterator.hasNext())
            {
                FileProviderCharacteristic characteristic = (FileProviderCharacteristic)(object)iterator.next();
                if (characteristic.hasAttributes())
                {
                    Iterator iterator2 = characteristic.getAttributes().iterator();
                    while (iterator2.hasNext())
                    {
                        FileProviderCharacteristic attr = (FileProviderCharacteristic)(object)iterator2.next();
                        if (string.Equals(attr.getName(), name))
                        {
                            return attr;
                        }
                    }
                }
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            127, 144, 103, 114, 109, 236, 61, 242, 70
        })]
        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            // The text is built in a builder taken from BiStringBuilderFactory and read back with
            // resolveAndRelease. buf is not used after that call.
            BiStringBuilder buf = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(CSVCharacteristicInfo).TypeHandle));
            // Writes one line per characteristic, each ending in a newline. With two
            // characteristics A and B the text is A, newline, B, newline. With none, nothing is
            // appended.
            for (int i = 0; i < this.characteristics.size(); i++)
            {
                FileProviderCharacteristic characteristicElement = (FileProviderCharacteristic)(object)this.characteristics.get(i);
                buf.append(characteristicElement.ToString());
                buf.append("\n");
            }
            return buf.resolveAndRelease();
        }
    }
}
