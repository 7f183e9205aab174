/*
 * Adds search options, search criteria and a read-only list of filters to the request contract.
 * Callers can read the filters but can't add or remove them through this interface.
 */
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces
{
    public interface ISearchRequestData : IRequestData
    {   
        RequestOptions Options { get; }

        SearchCriteria SearchCriteria { get; }

        IReadOnlyList<RequestFilter> Filter { get; }
    }
}
