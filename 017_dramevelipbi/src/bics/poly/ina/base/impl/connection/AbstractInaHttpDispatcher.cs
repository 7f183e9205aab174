/*
 * Sends requests to a URL supplied by a subclass, parses the response payload as JSON and passes
 * it through the response factory's failure check before returning it. Every send goes through
 * fetch, which times the HTTP call with a statistics callback when both a callback and a request
 * type are given. Single requests are serialized to JSON and POSTed. Batches are wrapped into one
 * batch request and their results are split back out by position.
 */
namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using java;
    using dramevel.ip.bi.bics.http.api;
    using dramevel.ip.bi.bics.json.api;
    using dramevel.ip.bi.bics.poly.api.connection.callback;
    using dramevel.ip.bi.bics.poly.api.factory;
    using dramevel.ip.bi.bics.poly.api.logging;
    using dramevel.ip.bi.bics.poly.api.types;
    using dramevel.ip.bi.bics.poly.ina.req.api;
    using dramevel.ip.bi.bics.poly.ina.req.impl.service;
    using dramevel.ip.bi.bics.poly.ina.res.impl.service;
    using java.util;

    public abstract class AbstractInaHttpDispatcher : java.lang.Object, IInaHttpDispatcher
    {
        public AbstractInaHttpDispatcher()
        {
        }

        /// <summary>
        /// Called on every send, so each request goes to whatever URL the subclass returns at that
        /// moment.
        /// </summary>
        public abstract string getUrl();

        public virtual IJsonObject fetchAndCheckJs(IHttp http, IPolyConnectionCallback callbackFactory, string request, string purpose, HttpMethod method, PolyRequestType requestType)
        {
            return this.checkForMessages(InaJsonServiceFactory.newJsonObject(this.fetch(http, callbackFactory, request, purpose, method, requestType).getPayload()), callbackFactory);
        }

        public virtual IHttpResponse fetch(IHttp http, IPolyConnectionCallback callbackFactory, string request, string purpose, HttpMethod method, PolyRequestType requestType)
        {
            // Timing needs both a callback and a request type; if either is missing, the request
            // is sent untimed.
            if (callbackFactory == null || (object)requestType == null)
            {
                return http.fetch(new InaHttpRequest(this.getUrl(), request, purpose, method));
            }

            IPolyStatisticCallback polyStatisticCallback = callbackFactory.newStatisticsCallback(requestType, false);
            // Start and end bracket only the HTTP exchange, so the recorded span excludes building
            // the request and parsing the response.
            polyStatisticCallback.eventStart();
            IHttpResponse response = http.fetch(new InaHttpRequest(this.getUrl(), request, purpose, method));
            polyStatisticCallback.eventEnd();
            return response;
        }

        private IHttpResponse post(IHttp http, IPolyConnectionCallback callbackFactory, IInaRequest request)
        {
            return this.postWithStats(http, callbackFactory, request, request.getType().getPolyRequestType());
        }

        private IHttpResponse postWithStats(IHttp http, IPolyConnectionCallback callbackFactory, IInaRequest request, PolyRequestType requestType)
        {
            return this.fetch(http, callbackFactory, request.newJson().ToString(), request.getPurpose(), HttpMethod.POST, requestType);
        }

        /// <summary>
        /// The connection callback is passed here as the logger factory, so the callback type must
        /// also serve as an IPolyLoggerFactory.
        /// </summary>
        private IJsonObject checkForMessages(IJsonObject jsonObject, IPolyLoggerFactory loggerFactory)
        {
            return InaResponseFactoryService.INSTANCE.getFactory().ifFailuresThrowExceptionElseReturn(jsonObject, loggerFactory);
        }

        public virtual List fetchJs(IHttp http, IPolyConnectionCallback callbackFactory, List batchRequests, PolyRequestType requestType)
        {
            // All requests go out as one POST, and statistics use the caller's requestType rather
            // than the batch request's own type.
            IInaRequest batchRequest = InaRequestService.INSTANCE.getFactory().newBatchRequest(batchRequests);
            IJsonObject jsonObject = fetchAndCheckJs(http, callbackFactory, batchRequest.newJson()
                                                                                        .ToString(),
                                                     batchRequest.getPurpose().ToString(), HttpMethod.POST, requestType);
            ArrayList arrayList = new ArrayList(batchRequests.size());
            // The i-th result is element i of the response's "Batch" array, so results line up
            // with the input order. With 3 requests, elements 0, 1 and 2 are taken and any further
            // elements are ignored.
            for (int index = 0; index < batchRequests.size(); ++index) {
                arrayList.add(jsonObject.getJSONArray("Batch").getJSONObject(index));
            }

            return arrayList;
        }

        public virtual IJsonObject postAndCheckJs(IHttp http, IPolyConnectionCallback callbackFactory, IInaRequest request)
        {
            // The statistics type comes from the request's own type via getPolyRequestType.
            string payload = post(http, callbackFactory, request).getPayload();
            return checkForMessages(InaJsonServiceFactory.newJsonObject(payload), callbackFactory);
        }
    }
}
