/*
 * ServiceStack request carrying a single BrandFilter string, stored as given, that returns
 * GetBrandsResponse.
 */
using Common.Service.ServiceModel.Items.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Items.Request
{
    [Serializable]
    public class GetBrandsRequest : IReturn<GetBrandsResponse>
    {
        public string BrandFilter { get; set; }

        public GetBrandsRequest(string brandFilter)
        {
            this.BrandFilter = brandFilter;
        }
    }
}
