/*
 * Parameterless ServiceStack request with no fields that declares GetItemListCodeResponse as its
 * reply.
 */
using Common.Service.ServiceModel.ItemLists.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemLists.Request
{
    [Serializable]
    public class GetItemListCodeRequest : IReturn<GetItemListCodeResponse>
    {
        public GetItemListCodeRequest()
        {
        }
    }
}
