/*
 * Defines a thread executor service that implements both IThreadExecutorService interfaces in use.
 * Its scheduling behaviour comes entirely from CrThreadExecutorServiceBase.
 */
using java.util;
using java.util.concurrent;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.bics.service.threading;

namespace dramevel.ip.bi.pioneer.core.concurrent
{
    internal class CrThreadExecutorService : CrThreadExecutorServiceBase, IThreadExecutorService, dramevel.ip.bi.bics.dataaccess.preparation.threading.IThreadExecutorService
    {
        private IThreadExecutorServiceDescription serviceDescription;

        public override bool isApplicable()
        {
            // Same applicability test as the consumer variant: the description type must match.
            if (getServiceDescription() is IThreadExecutorServiceDescription)
            {
                serviceDescription = (IThreadExecutorServiceDescription)getServiceDescription();
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
