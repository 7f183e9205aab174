/*
 * Can carry an exception and an API error object, each settable, with read-only flags telling
 * callers which of the two are present.
 */
using dramevel.ip.bi.pioneer.core.models.SAC.Versions.Errors;
using System;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC
{
    public interface IExecutionWrapper
    {
        Exception Exception { get; set; }

        SacApiError ErrorObject { get; set; }

        bool HasException { get;  }

        bool HasErrorObject { get; }
    }
}
