/*
 * ServiceStack request carrying an ItemsFilter, stored as given, whose IReturn reply type is
 * GetItemsCountResponse.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.Items.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Items.Request
{
    [Serializable]
    public class GetItemsCountRequest : IReturn<GetItemsCountResponse>
    {
        public ItemsFilter Filter { get; set; }

        public GetItemsCountRequest(ItemsFilter filter)
        {
            this.Filter = filter;
        }
    }
}
