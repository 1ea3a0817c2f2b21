/*
 * Catalog reply with two payload shapes: a page of ItemCatalogModel with a total, or a single
 * ItemCatalogModel. Each constructor fills only its own properties and passes its non-null test to
 * ResponseModel.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Items.Response
{
    [Serializable]
    [Route("/saleModel/{AreaModel}", "POST", Verbs = "GET", Summary = "Get GetItemCatalog", Notes = "Get list of Item sorted by Number.")]
    public class GetItemCatalogResponse : ResponseModel
    {
        public ItemCatalogModel[] Items { get; set; }
        public int TotalItems { get; set; }
        public ItemCatalogModel ItemCatalogModel { get; set; }

        /// <summary>
        /// For example, three items with totalItems 120 set Items and TotalItems to those values,
        /// while ItemCatalogModel stays null.
        /// </summary>
        public GetItemCatalogResponse(ItemCatalogModel[] items, int totalItems) : base(items != null)
        {
            this.Items = items;
            this.TotalItems = totalItems;
        }

        public GetItemCatalogResponse(ItemCatalogModel itemCatalogModel) : base(itemCatalogModel != null)
        {
            ItemCatalogModel = itemCatalogModel;
        }

        public GetItemCatalogResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
