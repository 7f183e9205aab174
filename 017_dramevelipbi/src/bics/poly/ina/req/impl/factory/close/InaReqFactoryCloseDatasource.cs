/*
 * Builds the JSON request that closes a query's data source, using a single-instance enum-style
 * factory. The root object gets an optional ClientInfo entry and one entry keyed by the request
 * type. That entry holds an Actions array with one close action, which pairs the close
 * convention's JSON name with a DataSource array holding the new query id's instance id.
 */
using System;
using java;
using java.lang;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory;
using dramevel.ip.bi.bics.poly.ina.req.impl.type;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.close
{
public sealed class InaReqFactoryCloseDatasource: java.lang.Enum, IInaReqRootFactory
{
    public static readonly InaReqFactoryCloseDatasource INSTANCE = new InaReqFactoryCloseDatasource("INSTANCE", 0);
    private static readonly InaReqFactoryCloseDatasource[] VALUES = new InaReqFactoryCloseDatasource[] { INSTANCE };

    private InaReqFactoryCloseDatasource(string name, int ordinal): base(name, ordinal)
	{
    }

    public IJsonObject newJson(IInaRequestExtended request)
	{
        IJsonObject rootJson = InaReqJsonServiceFactory.newJsonObject();
        // ClientInfo is added only when the request carries one, so requests without client info
        // produce no such entry.
        if (request.getClientInfo() != null)
		{
            rootJson.put("ClientInfo", InaReqFactoryClientInfo.INSTANCE.newJson(request.getClientInfo()));
        }
        InaJsRequestType requestType = request.getRequestType();
        IJsonObject actionsObject = InaReqJsonServiceFactory.newJsonObject();
        IJsonArray actionsArray = InaReqJsonServiceFactory.newJsonArray();
        IJsonObject closeAction = InaReqJsonServiceFactory.newJsonObject();
        closeAction.put("Type", InaConventionsClose.getInstance().getJsonName());
        IJsonArray dataSourceObject = InaReqJsonServiceFactory.newJsonArray();
        // newQueryId is called for each JSON built, and only its instance id goes into the
        // DataSource array.
        dataSourceObject.put(request.newQueryId().getInstancId());
        closeAction.put("DataSource", dataSourceObject);
        actionsArray.put(closeAction);
        actionsObject.put("Actions", actionsArray);
        // The request type's key names the outer entry, so the close action sits under whatever
        // type the request carries.
        rootJson.put(requestType.getKey(), actionsObject);
        return rootJson;
    }

    /// <summary>
    /// Untyped overload that casts and delegates; a request of another type throws an
    /// InvalidCastException.
    /// </summary>
    public object newJson(object request)
	{
        return newJson((IInaRequestExtended)request);
    }

    public static InaReqFactoryCloseDatasource[] values()
	{
        // A clone is returned so callers can't replace the shared single entry.
        return (InaReqFactoryCloseDatasource[])VALUES.Clone();
    }

    public static InaReqFactoryCloseDatasource valueOf(string name)
	{
        return (InaReqFactoryCloseDatasource)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqFactoryCloseDatasource).TypeHandle), name);
    }
}
}
