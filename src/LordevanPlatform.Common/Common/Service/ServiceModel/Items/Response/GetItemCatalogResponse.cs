using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Items.Response
{
    [Serializable]
    public class GetItemCatalogResponse : ResponseModel
    {
        public ItemCatalogModel[] Items { get; set; }
        public int TotalItems { get; set; }

        public GetItemCatalogResponse(ItemCatalogModel[] items, int totalItems) : base(items != null)
        {
            this.Items = items;
            this.TotalItems = totalItems;
        }

        public GetItemCatalogResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
