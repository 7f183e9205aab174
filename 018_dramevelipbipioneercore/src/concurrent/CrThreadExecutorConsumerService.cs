/*
 * Defines a thread executor service that implements only the data-access preparation
 * IThreadExecutorService interface. All submission and throttling logic comes from
 * CrThreadExecutorServiceBase.
 */
using java.util;
using java.util.concurrent;
using dramevel.ip.bi.bics.dataaccess.preparation.threading;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.bics.service.threading;

namespace dramevel.ip.bi.pioneer.core.concurrent
{
    internal class CrThreadExecutorConsumerService : CrThreadExecutorServiceBase, dramevel.ip.bi.bics.dataaccess.preparation.threading.IThreadExecutorService
    {
        private IThreadExecutorServiceDescription serviceDescription;

        public override bool isApplicable()
        {
            // Applicable only when the service description has the expected description type,
            // which is then stored in a field.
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
