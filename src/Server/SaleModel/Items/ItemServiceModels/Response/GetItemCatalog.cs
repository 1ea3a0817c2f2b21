using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Items.Response
{
    [System.Serializable]
    [Route("/saleModel/{AreaModel}", "POST", Verbs = "GET", Summary = "Get GetItemCatalog", Notes = "Get list of Item sorted by Number.")]
    public class GetItemCatalogResponse : ResponseModel
    {
        public ItemCatalogModel ItemCatalogModel { get; set; }

        public GetItemCatalogResponse(ItemCatalogModel itemCatalogModel) : base(itemCatalogModel != null)
        {
            ItemCatalogModel = itemCatalogModel;
        }

        public GetItemCatalogResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
