/*
 * Cancels a running request as a Callable returning TRUE. Under a lock on the request it requires
 * the state SEND and otherwise throws a processing-cancelled exception. It then sets CANCELLED,
 * marks every query view cancelled, gathers their instance ids into a single CloseRequest that is
 * posted once, and finally calls the cancellation handler. The request, query views and handler
 * are captured by the constructor and never replaced.
 */
namespace dramevel.ip.bi.bics.service.model.impl.request {
    [IKVM.Attributes.InnerClassAttribute((string)null, 0)]
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Ljava/util/concurrent/Callable<Ljava/lang/Boolean;>;")]
    [IKVM.Attributes.SourceFileAttribute("INARequest.java")]
    [IKVM.Attributes.ImplementsAttribute(new string[]{"java.util.concurrent.Callable"})]
    [IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bics.service.model.impl.request.INARequest", "getCancelCallable", "(Ldramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler;)Ljava.util.concurrent.Callable;")]
    internal sealed class
        CancelCallable : java.lang.Object, java.util.concurrent.Callable {
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final)]
        internal INARequest request;
        // Each element is cast to INAQueryView when iterated, so any other type makes the cast
        // throw.
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final)]
        private java.util.List queryViews;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler cancellationHandler;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(314)]
        internal CancelCallable(INARequest request, java.util.List queryViews, dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler cancellationHandler) {
            this.request = request;
            this.queryViews = queryViews;
            this.cancellationHandler = cancellationHandler;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[]{
        160, 204, 146, 117, 144, 112, 112, 98, 125, 102, 102, 
        156, 241, 59, 232, 71, 102, 167, 107, 255, 13, 44
        })]
        [IKVM.Attributes.ThrowsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INAProcessingCancelledException"})]
        public java.lang.Boolean call() {
            // Locks on the request so that checking and changing the state happen as one step.
            // Any other code that changes the state has to lock on the same request.
            lock (request) {
                // Only a request in SEND can be cancelled; after a successful call the state is
                // CANCELLED, so a repeat call throws unless the state has been set back to SEND.
                if (request.executionState != INARequest.ExecutionState.SEND)
                {
                    dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INAProcessingCancelledException.
                        hrr();
                    throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.
                        INAProcessingCancelledException());
                }
                // The state changes before any view is touched, all inside the lock, so other code
                // locking on the request sees CANCELLED as soon as it can enter.
                request.executionState = INARequest.ExecutionState.CANCELLED;
                // With no query views no close request is built or posted, but the handler is
                // still called.
                if (!queryViews.isEmpty()) {
                    CloseRequest closeRequest = null;
                    java.util.Iterator it = queryViews.iterator();
                    while (it.hasNext()) {
                        dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView queryView =
                            (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView) it.next();
                        queryView.setCancelled();
                        // Built from the first view's application and the request's connection;
                        // later views only add their instance ids, so three views give one
                        // CloseRequest with three ids and one postRequest.
                        if (closeRequest == null) {
                            CloseRequest.ehj();
                            closeRequest = new CloseRequest(request.getConnection(), queryView.getApplication());
                        }
                        closeRequest.addInstanceId(queryView.getInfoProvider().getInstanceId());
                    }
                    if (closeRequest != null) {
                        closeRequest.postRequest();
                    }
                }
                // Runs after the close request has been posted and still under the lock.
                cancellationHandler.cancel();
                return java.lang.Boolean.TRUE;
            }
        }
        // Untyped Callable.call forwards to the typed call, so callers through the interface get
        // the same Boolean as an object.
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [IKVM.Attributes.ThrowsAttribute(new string[]{"java.lang.Exception"})]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        object java.util.concurrent.Callable.call() {
            return call();
        }
    }
}
