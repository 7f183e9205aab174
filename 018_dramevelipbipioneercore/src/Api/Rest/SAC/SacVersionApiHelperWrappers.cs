/*
 * Result containers returned by the version API helpers. The void wrapper holds any captured
 * exception and parsed error object, and the generic subclass adds a typed Result. The Has* flags
 * are simple null checks.
 */
using System;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions.Errors;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC
{
    public class ExecutionGenericResultWrapper<T> : ExecutionVoidWrapper
    {
        public ExecutionGenericResultWrapper() : base()
        {
        }

        public T Result { get; set; }

        public bool HasResult => null != Result;
    }
    public class ExecutionVoidWrapper: IExecutionWrapper
    {
        public ExecutionVoidWrapper()
        {
        }
        public Exception Exception { get; set; }

        public SacApiError ErrorObject { get; set; }

        public bool HasException => null != Exception;

        public bool HasErrorObject => null != ErrorObject;
    }
}
