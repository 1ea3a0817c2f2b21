/*
 * Responses for item queries: one carries the matching ItemModel array, the other the count of
 * items that match the filter. Each forwards either a result-based flag or an exception and code
 * to ResponseModel.
 */
using System;
using Common.Service.ServiceHelper;
using ServiceStack;
using Filter = Common.Model.Filter;

using Params = System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>>;

namespace Common.Service.ServiceModel.Items.Response
{
    /// <summary>
    /// The Route attribute's Summary and Notes are descriptive text for ServiceStack metadata; the
    /// class itself only holds the result array.
    /// </summary>
    [System.Serializable]
    [Route("/saleModel/{Item}", "POST", Verbs = "PUT",
    Summary = "Get GetItems", Notes = "Get list of Item")]
    public class GetItemsResponse : ResponseModel
    {
        public Model.ItemModel[] ItemModels { get; set; }


        public GetItemsResponse(Model.ItemModel[] itemModels) : base(itemModels != null)
        {
            ItemModels = itemModels;
        }

        public GetItemsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [System.Serializable]
    public class GetItemsCountResponse : ResponseModel
    {
        /// <summary>
        /// Nombre d'items résultant des critères de filtre.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Null count becomes Count 0 with flag false; an actual count of 0 keeps flag true, e.g. a
        /// filter matching nothing.
        /// </summary>
        public GetItemsCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetItemsCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
