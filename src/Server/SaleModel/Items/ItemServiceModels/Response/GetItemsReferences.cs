/*
 * Responses for item reference queries: one holds the ItemReferenceModel array, despite the
 * property's singular name, and the other holds the count matching the filter. Each can also
 * forward an exception and code.
 */
using System;
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using Filter = Common.Model.Filter;
using Params = System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>>;

namespace Common.Service.ServiceModel.Items.Response
{
    [System.Serializable]
    public class GetItemsReferencesResponse : ResponseModel
    {
        public Model.ItemReferenceModel[] ItemRefModel { get; set; }


        /// <summary>
        /// The flag is false only when the array is null, so an empty array counts as success.
        /// </summary>
        public GetItemsReferencesResponse(ItemReferenceModel[] itemRefModel) : base(itemRefModel != null)
        {
            ItemRefModel = itemRefModel;
        }

        public GetItemsReferencesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [System.Serializable]
    public class GetItemsReferencesCountResponse : ResponseModel
    {
        /// <summary>
        /// Nombre d'items résultant des critères de filtre.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// A null count gives Count 0 and flag false, while a true count of 0 keeps the flag true.
        /// </summary>
        public GetItemsReferencesCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetItemsReferencesCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
