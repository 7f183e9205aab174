/*
 * Models an attribute of an INA dimension as a query-view characteristic, built from a JSON
 * description and an array of SQL catalog entries. The constructor removes drill-down, takes the
 * key column from Name and picks a text column, whose value type it looks up in the catalog. The
 * presentations offered depend on whether members have text. Member factories produce
 * attribute-specific member types, and every result-set access-mode getter or setter throws.
 * Member-access selection capabilities are created lazily and then reused.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
using String = System.String;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
    public class INAQvAttribute : INAQvCharacteristic, IProviderQvAttribute
    {
        internal dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities memberAccessCapabilities;

        /// <summary>
        /// Shared fixed lists returned by getPresentations, so every call hands out the same two
        /// instances.
        /// </summary>
        private static readonly List PRESENTATIONS_DISPLAY_KEY;

        private static readonly List PRESENTATIONS_WITH_TEXT;

        private readonly String RESULTSET_ACCESS_MODES_NOT_SUPPORTED = "ResultSetAccessModes not supported for Attributes";

        /// <summary>
        /// Fills both lists once: the display-key list holds one entry, and the text list holds
        /// display key followed by text.
        /// </summary>
        static INAQvAttribute()
        {
            PRESENTATIONS_DISPLAY_KEY = new ArrayList(1);
            PRESENTATIONS_WITH_TEXT = new ArrayList(2);
            PRESENTATIONS_DISPLAY_KEY.add(Presentation.DISPLAY_KEY);
            PRESENTATIONS_WITH_TEXT.add(Presentation.DISPLAY_KEY);
            PRESENTATIONS_WITH_TEXT.add(Presentation.TEXT);
        }

        internal INAQvAttribute(INAQueryView queryView, INADimension dimension, IJsonObject json, IJsonArray sqlCatalogs)
            : base(queryView, Collections.singletonList(dimension), json)
        {
            this.capabilities.@remove(ProviderQvCharacteristicCapability.DRILL_DOWN);
            this.uc = false;
            this.keyAttribute = json.getString("Name");
            this.textAttribute = null;
            // DescriptionColumn takes precedence over DimensionAttributeDescriptions. A key that
            // is present but empty counts as absent, so an empty DescriptionColumn next to a
            // filled DimensionAttributeDescriptions falls through to the latter.
            if (json.has("DescriptionColumn") && !String.IsNullOrEmpty(json.getString("DescriptionColumn")))
            {
                this.textAttribute = json.getString("DescriptionColumn");
            }
            else if (json.has("DimensionAttributeDescriptions") && !String.IsNullOrEmpty(json.getString("DimensionAttributeDescriptions")))
            {
                this.textAttribute = json.getString("DimensionAttributeDescriptions");
            }

            // A text column equal to the key column does not count as text, so hasText is left
            // unchanged and no value type is set.
            if (this.textAttribute != null && !String.Equals(this.textAttribute, this.getKeyAttribute()))
            {
                IJsonObject catalogEntry = sqlCatalogs.getJSONObjectWithEntry("Name", this.textAttribute);
                // If the catalog has no entry for the text column, the value type is left
                // untouched, but hasText is still set to true below.
                if (catalogEntry != null)
                {
                    String dataTypeINA = catalogEntry.getString("DataType");
                    this.textAttributeValueType = INAConverter.convertMemberSQLTypeToBics(dataTypeINA);
                }

                hasText = true;
            }
        }

        public override IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
        {
            if (memberAccessCapabilities == null)
            {
                // Built on the first call and reused on every later call.
                memberAccessCapabilities = new INAQvAttributeSelectionCapabilities(this);
            }

            return memberAccessCapabilities;
        }

        public virtual List getSegmentMdCharacteristics()
        {
            return null;
        }

        public virtual List getSegmentCharacteristics()
        {
            return null;
        }

        public override List getPresentations()
        {
            // With member text both presentations are offered; without it, only the display key.
            if (haveMembersText())
            {
                return PRESENTATIONS_WITH_TEXT;
            }
            else
            {
                return PRESENTATIONS_DISPLAY_KEY;
            }
        }

        public override void setNameInQuery(INAQueryView query, String @alias)
        {
            // Only the first call prefixes the name, and only when the given query is this
            // attribute's own query view; later calls just record aliases. For example, qualified
            // name Q and name A become Q.A.
            if (nameAliases == null)
            {
                nameAliases = new HashMap();
                if (getQueryView() == query)
                {
                    this.name = "" + query.getQualifiedName() + "." + this.name;
                }
            }

            // put replaces any alias already stored for the same query.
            nameAliases.put(query, alias);
        }

        protected internal virtual INAQvAttributeMember createMember(String key, String text, int memberType)
        {
            // memberType is ignored, so every member created here is an INAQvAttributeMember built
            // from key and text.
            return new INAQvAttributeMember(this, key, text);
        }

        internal override INAQvCharacteristicMember createNullMember()
        {
            return new INAQvNullAttributeMember(this);
        }

        internal override INAQvCharacteristicMember createEmptyMember()
        {
            return new INAQvEmptyAttributeMember(this);
        }

        public override IProviderSelectionCapabilities getSelectionStateCapabilities()
        {
            throw new UnsupportedOperationException();
        }

        /// <summary>
        /// Reports no support. The four access-mode methods below all throw
        /// UnsupportedOperationException with the same message.
        /// </summary>
        public override bool supportsResultSetAccessModes()
        {
            return false;
        }

        public override List getResultSetAccessModes()
        {
            throw new UnsupportedOperationException(RESULTSET_ACCESS_MODES_NOT_SUPPORTED);
        }

        public override IQvResultSetAccessMode getDefaultResultSetAccessMode()
        {
            throw new UnsupportedOperationException(RESULTSET_ACCESS_MODES_NOT_SUPPORTED);
        }

        public override IQvResultSetAccessMode getResultSetAccessMode()
        {
            throw new UnsupportedOperationException(RESULTSET_ACCESS_MODES_NOT_SUPPORTED);
        }

        public override void setResultSetAccessMode(IQvResultSetAccessMode mode)
        {
            throw new UnsupportedOperationException(RESULTSET_ACCESS_MODES_NOT_SUPPORTED);
        }
    }
}
