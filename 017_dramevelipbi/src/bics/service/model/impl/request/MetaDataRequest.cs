/*
 * Builds the JSON body of a metadata request. The constructor stores the data source and fills the
 * inherited capabilities list, adding one capability only when the connection supports another.
 * getRequestJson then wraps Capabilities, Context, DataSource and an Expand array holding "Cube"
 * in an object keyed by the METADATA request type's value, and adds a Description holding the
 * runtime class's simple name. getDataSourceJSON is virtual so that subclasses can supply the
 * DataSource part without a DataSource object. breakOnError always returns false for this request.
 */
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
namespace dramevel.ip.bi.bics.service.model.impl.request
{
    public class MetaDataRequest : INARequest
    {
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private DataSource dataSource;

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string context;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void fhx()
        {
        }

        /// <summary>
        /// selectionObject is dereferenced in the base call for its connection and application, so
        /// a null argument throws before the body runs. dataSource may be null only if a subclass
        /// overrides getDataSourceJSON.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            159, 168, 116, 103, 113, 113, 113, 113, 113, 113,
            113, 113, 113, 113, 113, 113, 113, 117, 145, 113,
            113, 113, 113, 107
        })]
        public MetaDataRequest(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView selectionObject, DataSource dataSource) : base(selectionObject.getConnection(), selectionObject.getApplication())
        {
            this.dataSource = dataSource;
            this.capabilities.add((object)INAServerCapability.CAPABILITY_IS_VIRTUAL_DESCRIPTION);
            this.capabilities.add((object)INAServerCapability.CAPABILITY_META_DATA_DIM_GROUP);
            this.capabilities.add((object)INAServerCapability.CAPABILITY_META_DATA_DIM_OTHERS);
            this.capabilities.add((object)INAServerCapability.CAPABILITY_META_DATA_DISPLAY_ATTRIBUTE);
            this.capabilities.add((object)INAServerCapability.CAPABILITY_META_DATA_SEMANTIC_TYPE);
            this.capabilities.add((object)INAServerCapability.CAPABILITY_META_DATA__IS_MODELED);
            this.capabilities.add((object)INAServerCapability.CAPABILITY_HIERARCHY_STRUCTURE);
            this.capabilities.add((object)INAServerCapability.TECHNICAL_AXIS);
            this.capabilities.add((object)INAServerCapability.CAPABILITY_HIERARCHY_TEXT_NAME);
            this.capabilities.add((object)INAServerCapability.ATTRIBUTE_HIERARCHY_UNIQUE_FIELDS);
            this.capabilities.add((object)INAServerCapability.CUSTOM_DIMENSION_FILTER_CAPABILITIES);
            this.capabilities.add((object)INAServerCapability.CAPABILITY_BUG_FIX_DIMENSION_TYPE_TIME);
            this.capabilities.add((object)INAServerCapability.METADATA_DIMENSION_CAN_BE_AGGREGATED);
            // This capability is requested only when the connection reports support for the
            // trapezoid filter capability. All the other capabilities here are added
            // unconditionally.
            if (base.getConnection().supportsServerCapability(INAServerCapability.CAPABILITY_HIERARCHY_TRAPEZOID_FILTER))
            {
                this.capabilities.add((object)INAServerCapability.CAPABILITY_UNIQUE_ATTRIBUTE_NAMES);
            }
            this.capabilities.add((object)INAServerCapability.CAPABILITY_METADATA_DIMENSION_VISIBILITY);
            this.capabilities.add((object)INAServerCapability.CAPABILITY_MEASURE_MEMBER_METADATA);
            this.capabilities.add((object)INAServerCapability.CAPABILITY_MEASURE_MEMBER_DETAILS);
            this.capabilities.add((object)INAServerCapability.CAPABILITY_MEASURE_MEMBER_TYPE);
            // The same fixed context for every instance. It is sent under the "Context" key.
            this.context = "Analytics";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(80)]
        protected internal virtual IJsonObject getDataSourceJSON()
        {
            // Dereferences the stored data source, so it must not be null unless this method is
            // overridden.
            return this.dataSource.getJson();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(53)]
        internal override INARequestType getType()
        {
            return INARequestType.METADATA;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            8, 102, 134, 114, 119, 146, 102, 109, 141, 115,
            119
        })]
        internal override IJsonObject getRequestJson()
        {
            IJsonObject json = JsonService.newJsonObject();
            IJsonObject jsonObjectForRequest = JsonService.newJsonObject();
            jsonObjectForRequest.put("Capabilities", this.getCapabilitiesJson());
            jsonObjectForRequest.put("Context", this.context);
            jsonObjectForRequest.put("DataSource", this.getDataSourceJSON());
            IJsonArray expandJsonArray = JsonService.newJsonArray();
            expandJsonArray.put(0, "Cube");
            jsonObjectForRequest.put("Expand", expandJsonArray);
            // The inner object is keyed by the request type's value, so a change to METADATA's
            // value changes the JSON key.
            json.put(this.getType().getValue(), jsonObjectForRequest);
            // Uses the runtime class, so a subclass instance reports its own simple name, for
            // example BlendedMetadataRequest.
            json.put("Description", this.getClass().getSimpleName());
            return json;
        }

        internal override bool breakOnError()
        {
            // Fixed at false for all metadata requests.
            return false;
        }

        [IKVM.Attributes.HideFromJava]
        static MetaDataRequest()
        {
            // Runs once, before the first use of this type's static members or the first instance
            // is created.
            INARequest.pb();
        }
    }
}
