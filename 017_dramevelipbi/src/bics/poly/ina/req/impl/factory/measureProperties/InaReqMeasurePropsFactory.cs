/*
 * Builds the JSON request that asks for measure properties; the class is an enum with the single
 * constant INSTANCE. newJson puts optional client info at the top level. Under the request type's
 * key it adds an object holding capabilities, a query definition carrying a newly requested query
 * id, and a data source, each produced by its own factory singleton.
 */
using System;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;
using dramevel.ip.bi.bics.poly.ina.req.impl.type;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.measureProperties
{
    public sealed class InaReqMeasurePropsFactory : java.lang.Enum, IInaReqRootFactory
    {
        internal static InaReqMeasurePropsFactory INSTANCE__ENUM_CONSTANT;
        private static readonly InaReqMeasurePropsFactory[] enumValues;

        private InaReqMeasurePropsFactory(string name, int @ordinal) : base(name, @ordinal)
        {
            System.GC.KeepAlive(this);
        }

        public static InaReqMeasurePropsFactory INSTANCE
        {
            get
            {
                return INSTANCE__ENUM_CONSTANT;
            }
        }

        public IJsonObject newJson(IInaRequestExtended request)
        {
            IJsonObject json = InaReqJsonServiceFactory.newJsonObject();
            // Client info is optional; without it, the top level holds only the request type key.
            if (request.getClientInfo() != null)
                json.put("ClientInfo", InaReqFactoryClientInfo.INSTANCE.newJson(request.getClientInfo()));
            InaJsRequestType jsonRequestType = request.getRequestType();
            IJsonObject jsonRequestProperties = InaReqJsonServiceFactory.newJsonObject();
            jsonRequestProperties.put("Capabilities", InaReqFactoryCapabilities.INSTANCE.newJson(request.getCapabilities()));
            // newQueryId is called on every build, so each JSON gets the query id returned by that
            // call in its definition.
            jsonRequestProperties.put(InaConventionsDefinition.getInstance().getJsonName(), InaReqMeasurePropsFactoryDefinition.INSTANCE.newJson(request.newQueryId()));
            jsonRequestProperties.put(InaConventionsDataSource.getInstance().getJsonName(), InaReqMeasurePropsFactoryReqDataSource.INSTANCE.newJson());
            json.put(jsonRequestType.getKey(), jsonRequestProperties);
            return json;
        }

        static InaReqMeasurePropsFactory()
        {
            // The constant must be assigned before the array is built, because the array reads it
            // through the INSTANCE property; in the other order the array would hold null.
            INSTANCE__ENUM_CONSTANT = new InaReqMeasurePropsFactory("INSTANCE", 0);
            enumValues = new InaReqMeasurePropsFactory[] {
                INSTANCE
            };
        }

        public static InaReqMeasurePropsFactory[] values()
        {

            // Returns a clone so callers cannot replace entries in the shared constant array.
            global::System.Array t = enumValues;
            global::System.Array a = (global::System.Array)t.Clone();
            return (InaReqMeasurePropsFactory[])a;
        }

        public static InaReqMeasurePropsFactory valueOf(string s)
        {

            // Lookup is by constant name; only "INSTANCE" matches, and Java's Enum.valueOf rejects
            // other names with IllegalArgumentException.
            return (InaReqMeasurePropsFactory)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromType(typeof(InaReqMeasurePropsFactory)), s);
        }

        public System.Object newJson(System.Object o)
        {

            // Untyped entry point that forwards to the typed newJson; an argument that is not an
            // IInaRequestExtended fails the cast.
            return newJson((IInaRequestExtended)o);
        }
    }
}
