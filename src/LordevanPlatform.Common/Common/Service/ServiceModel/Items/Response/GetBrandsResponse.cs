/*
 * Reply carrying brand names as a string array. ResponseModel gets true for any non-null array,
 * and the exception constructor leaves Brands null.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Items.Response
{
    [Serializable]
    public class GetBrandsResponse : ResponseModel
    {
        public string[] Brands { get; set; }

        public GetBrandsResponse(string[] brands) : base(brands != null)
        {
            Brands = brands;
        }

        public GetBrandsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
