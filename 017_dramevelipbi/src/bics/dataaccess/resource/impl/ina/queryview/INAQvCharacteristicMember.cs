/*
 * Represents one member of a query-view characteristic: its raw key name, an optional text, and a
 * display key that the constructor derives from the characteristic's value type and current date
 * or time formats. Typed getters parse the raw key name and throw UnsupportedOperationException
 * when the value type does not fit. Attribute members go into a lazily created map keyed by
 * attribute. They are filled in bulk by addAttributes from a JSON response the caller already
 * holds, or fetched per attribute by getAttributeMember, which sends a members request restricted
 * to this single member. Text lookups fall back from text to display key to name.
 */
using java.lang;
using java.util;
using java.text;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.model.impl.request;
using dramevel.ip.bi.@base.application.@base;

using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
    public partial class INAQvCharacteristicMember : global::java.lang.Object, IProviderQvCharacteristicMember, IProviderCharacteristicMember, IProviderInfoObjectMember, IObject, IProviderInfoObjectMemberBase, IProviderQvCharacteristicMemberBase, IProviderPresentationMemberSupport, IProviderAttributeContainerMember, IProviderMemberKeyTypeSupport
    {
        /// <summary>
        /// Owning characteristic; it supplies the value type, the formats, the attribute list and
        /// the selection components used for attribute requests.
        /// </summary>
        internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic characteristic;

        /// <summary>
        /// Attribute-to-attribute-member map for this member; null until getAttributeMemberMap
        /// first creates it, so read it only through that method.
        /// </summary>
        protected internal global::java.util.Map attributeMembers;
        /// <summary>
        /// Stays null unless the four-argument constructor receives memberType 0.
        /// </summary>
        protected internal global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType type;
        /// <summary>
        /// Raw key as delivered; the display-key derivation and every typed getter read this, not
        /// the display key.
        /// </summary>
        private readonly string name;
        /// <summary>
        /// Null means getText falls back to the display key and then the name; setDisplayKeyValue
        /// and setText can overwrite it after construction.
        /// </summary>
        private string text;
        /// <summary>
        /// Formatted key used for the DISPLAY_KEY presentation; stays null when no branch of
        /// setDisplayKeyValue produces one.
        /// </summary>
        private string displayKeyValue;
        /// <summary>
        /// Reads name, text and characteristic, so it must run only after those fields are set.
        /// Calendar days, date-times and times are reformatted through INAConverter. Afterwards,
        /// two special key shapes (empty, and "$$/"-prefixed) are handled only if no display key
        /// was produced yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDisplayKeyValue(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAInfoObject infoObject, global::dramevel.ip.bi.@base.application.@base.ValueType memValuType)
        {
            if (infoObject.getMemberValueType() == global::dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
            {
                // The CALENDAR_DAY key is read as yyyy-MM-dd and rendered in the characteristic's
                // current date format, with no timezone conversion.
                displayKeyValue = global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.transformDate(name, "yyyy-MM-dd", infoObject.getCurrentDateFormat(), false);
            }
            else
            {
                bool matches = memValuType == global::dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME;
                string s;
                if (matches)
                {
                    // A key carrying three or more fractional-second digits takes this branch;
                    // without a fraction, the seconds-only pattern further down is used instead.
                    matches = global::java.lang.String.instancehelper_matches(name, "\\d\\d\\d\\d-\\d\\d-\\d\\d \\d\\d:\\d\\d:\\d\\d.\\d\\d\\d+");
                    if (matches)
                    {
                        int beginIndex = 0;
                        // The cut length is the length of the 23-character pattern text, so a key
                        // with four or more fraction digits is cut to milliseconds before parsing,
                        // e.g. six fraction digits lose their last three.
                        int length = global::java.lang.String.instancehelper_length("yyyy-MM-dd HH:mm:ss.SSS");
                        s = global::java.lang.String.instancehelper_substring(name, beginIndex, length);
                        // Only date-time keys honour the query view's convertToLocalTimezone
                        // setting; calendar days and times always pass false.
                        displayKeyValue = global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.transformDate(s, "yyyy-MM-dd HH:mm:ss.SSS", infoObject.getCurrentDateTimeFormat(), infoObject.getQueryView().convertToLocalTimezone());
                    }
                    else
                    {
                        displayKeyValue = global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.transformDate(name, "yyyy-MM-dd HH:mm:ss", infoObject.getCurrentDateTimeFormat(), infoObject.getQueryView().convertToLocalTimezone());
                    }
                }
                else
                {
                    matches = (memValuType == global::dramevel.ip.bi.@base.application.@base.ValueType.TIME);
                    if (matches)
                    {
                        s = "";
                        // The source pattern is chosen by the key's shape: plain HH:mm:ss, or
                        // HH:mm:ss.SSS when a fractional part follows.
                        matches = global::java.lang.String.instancehelper_matches(name, "\\d\\d:\\d\\d:\\d\\d");
                        if (matches)
                        {
                            s = "HH:mm:ss";
                        }
                        else
                        {
                            matches = global::java.lang.String.instancehelper_matches(name, "\\d\\d:\\d\\d:\\d\\d.\\d\\d\\d+");
                            if (matches)
                            {
                                s = "HH:mm:ss.SSS";
                            }
                        }
                        displayKeyValue = global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.transformDate(name, s, new global::java.lang.StringBuilder().append(infoObject.getCurrentTimeFormat()).ToString(), false);
                    }
                }
            }
            // An empty key gets the display key "##". If the characteristic has member texts and
            // this text is null or empty, the text becomes a single space, so getText returns " "
            // instead of falling back to "##".
            bool condition = displayKeyValue == null && "".Equals(name);
            if (condition)
            {
                displayKeyValue = "##";
                condition = characteristic.haveMembersText();
                if (condition)
                {
                    condition = (text == null || global::java.lang.String.instancehelper_isEmpty(text));
                    if (condition)
                    {
                        text = " ";
                    }
                }
            }
            // A "$$/"-prefixed key drops those three characters and its last two, e.g. "$$/ABC$$"
            // (length 8) gives substring(3, 6) = "ABC".
            condition = (displayKeyValue == null && global::java.lang.String.instancehelper_startsWith(name, "$$/"));
            if (condition)
            {
                int beginIndex = 3;
                int length = global::java.lang.String.instancehelper_length(name);
                int endIndex = length - 2;
                displayKeyValue = global::java.lang.String.instancehelper_substring(name, beginIndex, endIndex);
                // Without a TEXT presentation on the characteristic, the cleaned key also replaces
                // the text, overwriting any text passed in.
                if (!getInfoObject().getPresentations().contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT))
                {
                    text = displayKeyValue;
                }
            }
        }
        /// <summary>
        /// The fields are assigned before setDisplayKeyValue because that method reads name, text
        /// and characteristic; type starts as null here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal INAQvCharacteristicMember(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic infoObject, string memberName, string text)
        {
            type = null;
            characteristic = infoObject;
            name = memberName;
            this.text = text;
            setDisplayKeyValue(characteristic, characteristic.getMemberValueType());
        }
        public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic getInfoObject()
        {
            return characteristic;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual global::dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
        {
            return getInfoObject().getMemberValueType();
        }
        /// <summary>
        /// Returns REGULAR_KEY in this class, so the key-type checks in the numeric getters pass
        /// unless a subclass overrides this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType()
        {
            return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY;
        }
        /// <summary>
        /// Trims the name and keeps only the part after its first space, e.g. " 12 345 " trims to
        /// "12 345", the space is at index 2, and the result is "345".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getTrimmedValue()
        {
            string @string = global::java.lang.String.instancehelper_trim(getName());
            int spaceIndex = global::java.lang.String.instancehelper_indexOf(@string, 32);
            if (spaceIndex != -1)
            {
                @string = global::java.lang.String.instancehelper_substring(@string, spaceIndex + 1);
            }
            return @string;
        }
        /// <summary>
        /// Requires an INTEGER value type and a regular key; parseInt throws NumberFormatException
        /// when the trimmed remainder isn't a valid int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getInt()
        {
            if (getMemberValueType() != global::dramevel.ip.bi.@base.application.@base.ValueType.INTEGER || getKeyType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY)
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
            string trimmedValue = getTrimmedValue();
            return global::java.lang.Integer.parseInt(trimmedValue);
        }
        public virtual string getName()
        {
            return name;
        }
        /// <summary>
        /// Fallback order is text, then display key, then raw name; the result is null only when
        /// all three are null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getText()
        {
            string memberText = this.text;
            string result;
            if (memberText != null)
            {
                result = this.text;
            }
            else
            {
                string displayKey = this.displayKeyValue;
                if (displayKey != null)
                {
                    result = this.displayKeyValue;
                }
                else
                {
                    result = getName();
                }
            }
            return result;
        }
        /// <summary>
        /// DISPLAY_KEY yields the display key or else the name, TEXT goes through the getText
        /// fallback chain, and any other presentation yields the raw name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation memberPresentationKey)
        {
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = memberPresentationKey;
            bool matches = presentation == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
            string result;
            if (matches)
            {
                string displayKey = this.displayKeyValue;
                if (displayKey != null)
                {
                    result = this.displayKeyValue;
                    return result;
                }
                result = getName();
            }
            else
            {
                presentation = memberPresentationKey;
                matches = (presentation == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
                if (matches)
                {
                    result = getText();
                }
                else
                {
                    result = getName();
                }
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::java.util.Map getAttributeMemberMap()
        {
            if (attributeMembers == null)
            {
                attributeMembers = new global::java.util.HashMap();
            }
            return attributeMembers;
        }
        /// <summary>
        /// Builds a SINGLE_MEMBER range selection holding this member and sends a members request
        /// for the given attribute. It then reads the "Attributes" array and stores one attribute
        /// member per entry in the key attribute's "Values". If the response or its "Attributes"
        /// array is null, nothing is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void populateAttributeMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute)
        {
            INAQvAttribute inaqvAttribute = (INAQvAttribute)attribute;
            INARange inarange = (INARange)characteristic.createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
            inarange.set(this);
            MembersRequest.dfi();
            MembersRequest membersRequest = new MembersRequest(characteristic, (IProviderComponent)inarange, inaqvAttribute);
            IJsonObject members = membersRequest.getMembers();
            bool condition = members == null;
            if (!condition)
            {
                IJsonArray jsonarray = members.getJSONArray("Attributes");
                condition = (jsonarray == null);
                if (!condition)
                {
                    // This lookup of the key attribute's entry is used unchecked below; the text
                    // attribute's entry is looked up only when the attribute has member texts.
                    IJsonObject jsonObjectWithEntry = JSONUtil.getExistingJSONObjectWithEntry(jsonarray, "Name", inaqvAttribute.getKeyAttribute());
                    IJsonObject jsonObjectWithEntry2 = null;
                    condition = attribute.haveMembersText();
                    if (condition)
                    {
                        jsonObjectWithEntry2 = JSONUtil.getExistingJSONObjectWithEntry(jsonarray, "Name", inaqvAttribute.getTextAttribute());
                    }
                    IJsonArray jsonarray2 = jsonObjectWithEntry.getJSONArray("Values");
                    // Exception flags come from the key attribute's "ValuesException" array and
                    // are read at the same index as "Values".
                    IJsonArray jsonarray3 = JSONUtil.getExistingJSONObjectWithEntry(jsonarray, "Name", inaqvAttribute.getKeyAttribute()).getJSONArray("ValuesException");
                    int index = 0;
                    while (index < jsonarray2.length())
                    {
                        string key = jsonarray2.getString(index);
                        string memberText;
                        // With no text-attribute entry, the key doubles as the text.
                        if (jsonObjectWithEntry2 == null)
                        {
                            memberText = key;
                        }
                        else
                        {
                            memberText = jsonObjectWithEntry2.getJSONArray("Values").getString(index);
                        }
                        // A flag of 1 marks a null member, which is stored even when the key is
                        // null.
                        condition = (jsonarray3.getInt(index) == 1);
                        if (condition)
                        {
                            addAttributeNullMember(inaqvAttribute, memberText);
                        }
                        else
                        {
                            // A null key without the exception flag is treated as an error and
                            // reported with the attribute and dimension names.
                            condition = (key == null);
                            if (condition)
                            {
                                BicsProgrammErrorException.fly();
                                throw new BicsProgrammErrorException(new global::java.lang.StringBuilder("Attribute ").append(attribute.getName()).append(" of dimension ").append(((INAQvAbstractCharacteristic)characteristic).getName()).append(" not found").ToString());
                            }
                            addAttributeMember(inaqvAttribute, key, memberText);
                        }
                        index += 1;
                    }
                }
            }
        }
        /// <summary>
        /// The attribute must belong to this characteristic. The stored object is whatever
        /// attribute.getNullMember() returns, and its text is overwritten only when attributeText
        /// is not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addAttributeNullMember(INAQvAttribute attribute, string attributeText)
        {
            global::java.util.List attributes = characteristic.getAttributes();
            if (!attributes.contains(attribute))
            {
                throw new global::java.lang.UnsupportedOperationException("Unknown attribute");
            }
            INAQvCharacteristicMember member = attribute.getNullMember();
            if (attributeText != null)
            {
                member.setText(attributeText);
            }
            getAttributeMemberMap().put(attribute, (INAQvAttributeMember)member);
        }
        /// <summary>
        /// The attribute must belong to this characteristic. An empty-string value maps to the
        /// attribute's empty member with its text set, even to null. A null or non-empty value
        /// creates a fresh member with type 0. The put replaces any earlier entry for the
        /// attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addAttributeMember(INAQvAttribute attribute, string attributeValue, string attributeText)
        {
            global::java.util.List attributes = characteristic.getAttributes();
            if (!attributes.contains(attribute))
            {
                throw new global::java.lang.UnsupportedOperationException("Unknown attribute");
            }
            INAQvAttributeMember inaqvAttributeMember;
            if (attributeValue != null && global::java.lang.String.instancehelper_isEmpty(attributeValue))
            {
                inaqvAttributeMember = (INAQvAttributeMember)attribute.getEmptyMember();
                inaqvAttributeMember.setText(attributeText);
            }
            else
            {
                inaqvAttributeMember = attribute.createMember(attributeValue, attributeText, 0);
            }
            getAttributeMemberMap().put(attribute, inaqvAttributeMember);
        }
        public virtual void setText(string newText)
        {
            text = newText;
        }
        /// <summary>
        /// memberType 0 sets MEMBER; any other value leaves type null, as set by the chained
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public INAQvCharacteristicMember(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic infoObject, string memberName, string text, int memberType) : this(infoObject, memberName, text)
        {
            if (memberType == 0)
            {
                type = global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER;
            }
        }
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
        {
            return type;
        }
        /// <summary>
        /// Same preconditions as getInt, but parses the trimmed value with Long.parseLong, so
        /// values beyond the int range are accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long getLong()
        {
            if (getMemberValueType() != global::dramevel.ip.bi.@base.application.@base.ValueType.INTEGER || getKeyType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY)
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
            string trimmedValue = getTrimmedValue();
            return global::java.lang.Long.parseLong(trimmedValue);
        }
        /// <summary>
        /// INTEGER members go through getInt, so the key "7" yields 7.0. Of the other value types,
        /// only DOUBLE and PERCENT on a regular key are parsed; all others throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double getDouble()
        {
            bool condition = getMemberValueType() == global::dramevel.ip.bi.@base.application.@base.ValueType.INTEGER;
            double result;
            if (condition)
            {
                result = getInt();
            }
            else
            {
                condition = ((getMemberValueType() != global::dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE && getMemberValueType() != global::dramevel.ip.bi.@base.application.@base.ValueType.PERCENT) || getKeyType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY);
                if (condition)
                {
                    throw new global::java.lang.UnsupportedOperationException();
                }
                // Doubles are parsed from the trimmed key value, like the other numeric getters.
                string trimmedValue = getTrimmedValue();
                result = global::java.lang.Double.parseDouble(trimmedValue);
            }
            return result;
        }
        /// <summary>
        /// Parses the raw name, not the display key. CALENDAR_DAY uses yyyy-MM-dd and DATE_TIME
        /// uses a pattern INAConverter picks from the name, both with the English locale. A
        /// ParseException is rethrown as UnsupportedOperationException carrying its message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::java.util.Date getDate()
        {
            global::dramevel.ip.bi.@base.application.@base.ValueType memberValueType = getMemberValueType();
            string format;
            if (memberValueType != global::dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
            {
                if (memberValueType != global::dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME)
                {
                    throw new global::java.lang.UnsupportedOperationException();
                }
                format = global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.getDateTimeFormatString(name);
            }
            else
            {
                format = "yyyy-MM-dd";
            }
            global::java.util.Date result;
            try
            {
                result = new global::java.text.SimpleDateFormat(format, global::java.util.Locale.ENGLISH).parse(name);
            }
            catch (global::java.text.ParseException ex)
            {
                throw new global::java.lang.UnsupportedOperationException(ex.getMessage());
            }
            return result;
        }
        /// <summary>
        /// Only TIMESPAN members are accepted; the name is converted by INAConverter into a long.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long getTimeSpan()
        {
            if (getMemberValueType() != global::dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
            return global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAConverter.getTimespanForString(getName());
        }
        /// <summary>
        /// After the guard, the inner check always holds. parseBoolean returns true only for "true"
        /// in any letter case; any other name gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool getBoolean()
        {
            if (getMemberValueType() != global::dramevel.ip.bi.@base.application.@base.ValueType.BOOLEAN)
            {
                throw new global::java.lang.UnsupportedOperationException();
            }
            bool result = false;
            if (getMemberValueType() == global::dramevel.ip.bi.@base.application.@base.ValueType.BOOLEAN)
            {
                result = global::java.lang.Boolean.parseBoolean(name);
            }
            return result;
        }
        public virtual bool hasAlternativeName()
        {
            return false;
        }
        public virtual string getAlternativeName()
        {
            return null;
        }
        /// <summary>
        /// The presentation type is ignored; the result depends only on the presentation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
        {
            return getValue(presentation);
        }
        /// <summary>
        /// Fetches attribute members lazily, and only for attributes of this characteristic; any
        /// other attribute returns null. If the request stores nothing, the key stays absent, so
        /// every later call for that attribute sends the request again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IProviderAttributeMember getAttributeMember(IProviderAttribute attribute)
        {
            if ((!getAttributeMemberMap().containsKey(attribute) && characteristic.getAttributes().contains(attribute)))
            {
                populateAttributeMembers(attribute);
            }
            return (IProviderAttributeMember)getAttributeMemberMap().get(attribute);
        }
        /// <summary>
        /// keyMemberIndex selects the column in each attribute's "Values" and "ValuesException"
        /// arrays. Attributes with no matching JSON entry are skipped. Unlike the per-attribute
        /// request, a missing text-attribute entry is tolerated, and the text then falls back to
        /// the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addAttributes(global::java.util.List relevantAttributes, IJsonArray attributesJSON, int keyMemberIndex)
        {
            int index = 0;
            while (index < relevantAttributes.size())
            {
                INAQvAttribute inaqvAttribute = (INAQvAttribute)relevantAttributes.get(index);
                IJsonObject jsonObjectWithEntry = attributesJSON.getJSONObjectWithEntry("Name", inaqvAttribute.getKeyAttribute());
                if (jsonObjectWithEntry != null)
                {
                    string @string = jsonObjectWithEntry.getJSONArray("Values").getString(keyMemberIndex);
                    string value = null;
                    if (inaqvAttribute.haveMembersText())
                    {
                        string textAttribute = inaqvAttribute.getTextAttribute();
                        IJsonObject jsonObjectWithEntry2 = attributesJSON.getJSONObjectWithEntry("Name", textAttribute);
                        if (jsonObjectWithEntry2 != null)
                        {
                            value = jsonObjectWithEntry2.getJSONArray("Values").getString(keyMemberIndex);
                        }
                    }
                    // An exception flag of 1 stores the null member with the text value, which may
                    // be null.
                    if (jsonObjectWithEntry.getJSONArray("ValuesException").getInt(keyMemberIndex) == 1)
                    {
                        addAttributeNullMember(inaqvAttribute, value);
                    }
                    else
                    {
                        string attributeText;
                        if (value == null)
                        {
                            attributeText = @string;
                        }
                        else
                        {
                            attributeText = value;
                        }
                        addAttributeMember(inaqvAttribute, @string, attributeText);
                    }
                }
                index += 1;
            }
        }
        /// <summary>
        /// Renders as name[text], e.g. name "A1" with text "Alpha" gives "A1[Alpha]"; the text
        /// follows the getText fallback chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object)getName())).append("[").append(getText()).append("]").ToString();
        }
        /// <summary>
        /// The explicit interface implementation returns the same characteristic as the public
        /// getter.
        /// </summary>
        IProviderInfoObject IProviderInfoObjectMemberBase.getInfoObject()
        {
            return getInfoObject();
        }
    }
}
