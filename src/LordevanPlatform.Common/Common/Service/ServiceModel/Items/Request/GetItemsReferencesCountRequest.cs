/*
 * ServiceStack request wrapping an ItemsReferenceFilter, stored as given, with
 * GetItemsReferencesCountResponse declared as its reply.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.Items.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Items.Request
{
    [Serializable]
    public class GetItemsReferencesCountRequest : IReturn<GetItemsReferencesCountResponse>
    {
        public ItemsReferenceFilter Filter { get; set; }

        public GetItemsReferencesCountRequest(ItemsReferenceFilter filter)
        {
            Filter = filter;
        }
    }
}
