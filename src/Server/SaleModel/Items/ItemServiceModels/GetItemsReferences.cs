/*
 * Request for item references matching an ItemsReferenceFilter; ServiceStack's IReturn binds it to
 * GetItemsReferencesResponse, which holds the matching reference models.
 */
using Common.Service.ServiceHelper;

using ServiceStack;
using System;

using Params = System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>>;
using Filter = Common.Model.Filter;
using Common.Enum;
using Common.Model.Filter;
using Common.Model;

namespace Common.Service.ServiceModel.Items
{
    [System.Serializable]
    public class GetItemsReferencesRequest : ServiceStack.IReturn<Response.GetItemsReferencesResponse>
    {
        /// <summary>
        /// Filtre de la requête.
        /// </summary>
        public Filter.ItemsReferenceFilter ItemsRefFilter { get; set; }

        /// <summary>
        /// The filter is stored as given, so a null filter is sent as null.
        /// </summary>
        public GetItemsReferencesRequest(Filter.ItemsReferenceFilter itemsRefFilter)
        {
            ItemsRefFilter = itemsRefFilter;
        }
    }
}
