/*
 * Metadata request for a blended query view. It reuses MetaDataRequest's capabilities and JSON
 * layout, adds one blending capability, and takes the DataSource part of the request from the
 * blended query instead of from a DataSource object.
 */
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending;
using dramevel.ip.bi.bics.json.api;
namespace dramevel.ip.bi.bics.service.model.impl.request
{
    public class BlendedMetadataRequest : MetaDataRequest
    {
        internal INABlendedQueryView blendedQuery;

        /// <summary>
        /// Empty body. Calling it still makes the static constructor below run first if it has not
        /// run yet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void fhy()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            159, 166, 106, 103, 113
        })]
        public BlendedMetadataRequest(INABlendedQueryView blendedQuery) : base(blendedQuery, null)
        {
            this.blendedQuery = blendedQuery;
            // Added after the base constructor, so it comes after all the base capabilities in the
            // list.
            this.capabilities.add((object)INAServerCapability.CUBE_BLENDING_STRUCTURE_MEMBERS);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(31)]
        protected internal override IJsonObject getDataSourceJSON()
        {
            // Asks the blended query for its data source JSON with the META_DATA purpose.
            return this.blendedQuery.getDataSourceJson(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView.DataSourceRequestPurpose.META_DATA);
        }

        [IKVM.Attributes.HideFromJava]
        static BlendedMetadataRequest()
        {
            // Calling fhx makes MetaDataRequest's static constructor run before this one finishes.
            MetaDataRequest.fhx();
        }
    }
}
