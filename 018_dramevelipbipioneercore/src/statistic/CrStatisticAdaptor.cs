/*
 * Routes statistic and profiling calls to the statistic manager of a connectivity context. Each
 * method takes an optional context; when it is null, the session's active context is used instead.
 * When that is null too, the call is dropped, so the Start methods return null and the others do
 * nothing. EndEvent resolves its context afresh, so if null is passed and the active context has
 * changed since StartEvent, the end goes to a different manager.
 */
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.core.main;
using System;

namespace dramevel.ip.bi.pioneer.core.statistic
{
    public class CrStatisticAdaptor
    {
        /// <summary>
        /// iCreateNewHandle is passed through unchanged. Callers get null back when no context is
        /// found.
        /// </summary>
        public virtual ICoStatisticEvent StartEvent(CrConnectivityContext iConnectivityContext, CoStatisticEventType iEventType, String iObjectName, Boolean iCreateNewHandle = true)
        {
            ICoStatisticEvent lRetval = null;

            CrConnectivityContext lContext = iConnectivityContext;
            if (lContext == null)
            {
                lContext = CrSession.Instance.ActiveConnectivityContext;
            }
            if (lContext != null)
            {
                lRetval = lContext.StatisticManager.StartEvent(iEventType, iObjectName, iCreateNewHandle);
            }
            return lRetval;
        }

        public virtual ICoStatisticEvent StartProfilingEvent(CrConnectivityContext iConnectivityContext, String iText)
        {
            ICoStatisticEvent lRetval = null;

            CrConnectivityContext lContext = iConnectivityContext;
            if (lContext == null)
            {
                lContext = CrSession.Instance.ActiveConnectivityContext;
            }
            if (lContext != null)
            {
                lRetval = lContext.StatisticManager.StartProfilingEvent(iText);
            }
            return lRetval;
        }

        /// <summary>
        /// When no context is found, the event is not ended. When a context exists, a null event
        /// from StartEvent is passed on as it is.
        /// </summary>
        public virtual void EndEvent(CrConnectivityContext iConnectivityContext, ICoStatisticEvent iEvent)
        {
            CrConnectivityContext lContext = iConnectivityContext;
            if (lContext == null)
            {
                lContext = CrSession.Instance.ActiveConnectivityContext;
            }
            if (lContext != null)
            {
                lContext.StatisticManager.EndEvent(iEvent);
            }
        }

        /// <summary>
        /// Uses the same fallback as above; without any context, no statistic manager is called.
        /// </summary>
        public virtual void StartApplicationStep(CrConnectivityContext iConnectivityContext)
        {
            CrConnectivityContext lContext = iConnectivityContext;
            if (lContext == null)
            {
                lContext = CrSession.Instance.ActiveConnectivityContext;
            }
            if (lContext != null)
            {
                lContext.StatisticManager.StartApplicationStep();
            }
        }

        public virtual void EndApplicationStep(CrConnectivityContext iConnectivityContext)
        {
            CrConnectivityContext lContext = iConnectivityContext;
            if (lContext == null)
            {
                lContext = CrSession.Instance.ActiveConnectivityContext;
            }
            if (lContext != null)
            {
                lContext.StatisticManager.EndApplicationStep();
            }
        }
    }
}
