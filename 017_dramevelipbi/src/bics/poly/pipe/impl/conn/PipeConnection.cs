/*
 * Adapts an underlying connection and a pipe to the poly connection interface, turning raw
 * connection responses into member collections, result sets and query setup responses. For member
 * and result-set requests the pipe first translates the poly request, the connection runs it, and
 * builders from PipeResponseFactoryContainer wrap the response. They share the pipe object factory
 * created in the constructor. Optional features are found by type tests on the connection. Missing
 * variable support makes those methods return null or do nothing, while missing hierarchy or level
 * support throws UnsupportedOperationException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member.attribute;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.conn.api.conn;
using dramevel.ip.bi.bics.poly.conn.api.querySetup;
using dramevel.ip.bi.bics.poly.pipe.api;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using dramevel.ip.bi.bics.poly.api.capabilities.connection;
using dramevel.ip.bi.bics.poly.api.connection;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.request.member;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using dramevel.ip.bi.bics.poly.api.response.member;
using dramevel.ip.bi.bics.poly.api.response.querySetup;
using dramevel.ip.bi.bics.poly.api.response.resultSet;
using dramevel.ip.bi.bics.poly.pipe.api.response.resultSet;
using dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory;
using dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory;

namespace dramevel.ip.bi.bics.poly.pipe.impl.conn {
    public class PipeConnection : PipeConnectionBase, IPolyConnection, IPolyConnectionBase {

        /// <summary>
        /// Kept as given: getFactory returns it, and the constructor uses it once to build the
        /// pipe's simple factory.
        /// </summary>
        private IPolyMultiFactory polyFactory;

        /// <summary>
        /// Built once in the constructor and passed to every response builder and query setup
        /// response in this class.
        /// </summary>
        private IPipeObjectFactory pipeFactory;

        /// <summary>
        /// A null setup from the connection gives null here, so the public setup and variable
        /// methods pass null on to their callers instead of failing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IPolyQuerySetupResponse newQuerySetupResponse(IConnQuerySetup connQuerySetup) {
            return connQuerySetup != null ? new PipeQuerySetupResponse(pipeFactory.getSimpleObjectFactory(), pipeFactory.getSimpleObjectFactory(), connQuerySetup) : null;
        }

        /// <summary>
        /// Expects a connection that implements IConnectionHierarchyRequest, which newHierarchies
        /// checks first. A runtime exception from the batch call makes this method return null
        /// instead of a partial list. Otherwise each connection response becomes one member
        /// collection, in the order the connection returned them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private java.util.List newHierarchiesFromRequest(IPolyHierarchyBatchRequest polyHierarchiesRequest) {
            java.util.List hierarchyResponses;
            try {
                hierarchyResponses = ((IConnectionHierarchyRequest)connection).newHierarchies(polyHierarchiesRequest);
            } catch (java.lang.RuntimeException) {
                return null;
            }

            // Pre-sized to the response count, since exactly one collection is added per response.
            java.util.ArrayList memberCollections = new java.util.ArrayList(hierarchyResponses.size());
            java.util.Iterator responseIterator = hierarchyResponses.iterator();
            while (responseIterator.hasNext()) {
                IConnResultResponseWithDimensionId resultResponseWithDimensionId = (IConnResultResponseWithDimensionId)responseIterator.next();
                PipeSingleDimensionContainer dimensionContainer = null;
                // Scans the requests in order and takes the first whose dimension id equals the
                // response's, so work grows as responses times requests. For responses for
                // dimensions A and B against requests [B, A], A's response checks both requests.
                // If no request matches, the container stays null and is passed to the factory as
                // null.
                java.util.Iterator requestIterator = polyHierarchiesRequest.getHierarchyRequests().iterator();
                while (requestIterator.hasNext()) {
                    IPolyMemberRequest polyMemberRequest = (IPolyMemberRequest)requestIterator.next();
                    if (polyMemberRequest.getDimension().getId().Equals(resultResponseWithDimensionId.getDimensionId())) {
                        dimensionContainer = new PipeSingleDimensionContainer(polyMemberRequest.getDimension());
                        break;
                    }
                }
                memberCollections.add(PipeResponseFactoryContainer.INSTANCE.newMemberCollectionFactory(polyHierarchiesRequest, resultResponseWithDimensionId, pipeFactory, dimensionContainer).newMemberCollection());
            }
            return memberCollections;
        }

        /// <summary>
        /// The connection gets the level request and query id as they are. The pipe request is
        /// built only so newRsObjFactories can make member, tuple and data cell factories that
        /// match it. The cast requires the level request to also be a result-set request, or it
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IPolyResultSet newLevelsFromRequest(IPolyLevelRequest polyLevelRequest, IPolyQueryId queryId) {
            IConnResultResponse connResultResponse = ((IConnectionLevelRequest)connection).newLevels(polyLevelRequest, queryId);
            object pipeRequest = pipe.newRequest((IPolyResultSetRequest)polyLevelRequest);
            // The request layout supplies all dimensions of the result, unlike the
            // single-dimension container used for members.
            PipeMultipleDimensionContainer dimensionContainer = new PipeMultipleDimensionContainer(polyLevelRequest.getLayout());
            IPipeResultSetFactory pipeResultSetFactory = PipeResponseFactoryContainer.INSTANCE.newResultSetFactory(polyLevelRequest, connResultResponse, pipeFactory, dimensionContainer);
            IPipeRsObjFactoryContainer objFactoryContainer = pipe.newRsObjFactories(pipeRequest, connResultResponse, pipeResultSetFactory);
            // The three object factories are created here and handed to the result-set factory,
            // which assembles the final result set.
            return pipeResultSetFactory.newResultSet(objFactoryContainer.newMemberFactory(), objFactoryContainer.newTupleFactory(), objFactoryContainer.newDataCellFactory());
        }

        /// <summary>
        /// The base constructor stores the connection and pipe first, so this.pipe is already set
        /// when the pipe factory is built below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PipeConnection(IPolyConnectionResource connectionResource, IConnection connection, IPipe pipe, IPolyMultiFactory polyFactory)
            : base(connectionResource, connection, pipe) {
            this.polyFactory = polyFactory;
            this.pipeFactory = PipeResponseFactoryContainer.INSTANCE.newPipeFactory(this.pipe.newSimplePipeFactory(polyFactory));
        }

        public virtual IPolyMultiFactory getFactory() {
            return polyFactory;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IPolyQuerySetupResponse newQuerySetup(String publicQueryId) {
            // No pipe translation here: the public query id goes straight to the connection.
            return newQuerySetupResponse(connection.newQuerySetup(publicQueryId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IPolyMemberCollection newMembers(IPolyMemberRequest polyMemberRequest) {
            // The connection receives the pipe's translated request object, not the poly request
            // itself.
            object pipeRequest = pipe.newRequest(polyMemberRequest);
            IConnResultResponse connResultResponse = connection.newMembers(pipeRequest);
            PipeSingleDimensionContainer dimensionContainer = new PipeSingleDimensionContainer(polyMemberRequest.getDimension());
            return PipeResponseFactoryContainer.INSTANCE.newMemberCollectionFactory(polyMemberRequest, connResultResponse, pipeFactory, dimensionContainer).newMemberCollection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IPolyQuerySetupResponse submitVariables(IPolyResultSetRequest polyResultRequest) {
            // Returns null both when the connection lacks variable support and when the connection
            // returns no setup.
            return connection is IConnectionVariableSubmit ? newQuerySetupResponse(((IConnectionVariableSubmit)connection).submitVariables(polyResultRequest)) : null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IPolyQuerySetupResponse setVariables(IPolyResultSetRequest polyResultRequest) {
            return connection is IConnectionVariableSubmit ? newQuerySetupResponse(((IConnectionVariableSubmit)connection).setVariables(polyResultRequest)) : null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void cancelVariables(IPolyResultSetRequest polyResultRequest) {
            // Without variable support the cancel is skipped without any error.
            if (!(connection is IConnectionVariableSubmit))
                return;
            ((IConnectionVariableSubmit)connection).cancelVariables(polyResultRequest);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IPolyResultSet newResultSet(IPolyResultSetRequest polyResultRequest) {
            // Same steps as newLevelsFromRequest, except that here the connection itself runs the
            // pipe's translated request.
            object pipeRequest = pipe.newRequest(polyResultRequest);
            IConnResultResponse connResultResponse = connection.newResultSet(pipeRequest);
            PipeMultipleDimensionContainer dimensionContainer = new PipeMultipleDimensionContainer(polyResultRequest.getLayout());
            IPipeResultSetFactory pipeResultSetFactory = PipeResponseFactoryContainer.INSTANCE.newResultSetFactory(polyResultRequest, connResultResponse, pipeFactory, dimensionContainer);
            IPipeRsObjFactoryContainer objFactoryContainer = pipe.newRsObjFactories(pipeRequest, connResultResponse, pipeResultSetFactory);
            return pipeResultSetFactory.newResultSet(objFactoryContainer.newMemberFactory(), objFactoryContainer.newTupleFactory(), objFactoryContainer.newDataCellFactory());
        }

        /// <summary>
        /// Create hierarchy response.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.List newHierarchies(IPolyHierarchyBatchRequest polyHierarchiesRequest) {
            // Supported connections may still yield null, when the connection's batch call throws
            // a runtime exception.
            if (connection is IConnectionHierarchyRequest)
                return newHierarchiesFromRequest(polyHierarchiesRequest);
            throw new java.lang.UnsupportedOperationException("This connection does not support batch hierarchy requests");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IPolyResultSet newLevels(IPolyLevelRequest polyLevelRequest, IPolyQueryId queryId) {
            if (connection is IConnectionLevelRequest)
                return newLevelsFromRequest(polyLevelRequest, queryId);
            throw new java.lang.UnsupportedOperationException("This connection does not support level requests");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void closeConnection(IPolyQueryId queryId) {
            // Passes the query id straight to the connection; nothing is released in this class.
            connection.closeConnection(queryId);
        }
    }
}
