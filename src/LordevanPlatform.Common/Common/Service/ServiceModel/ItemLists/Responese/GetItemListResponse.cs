/*
 * Reply holding one ItemListModel. A null model passes false to ResponseModel, and the exception
 * constructor forwards the exception and code while ItemListModel stays null.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemLists.Response
{
    [Serializable]
    public class GetItemListResponse : ResponseModel
    {
        public ItemListModel ItemListModel { get; set; }

        public GetItemListResponse(ItemListModel itemListModel) : base(itemListModel != null)
        {
            ItemListModel = itemListModel;
        }

        public GetItemListResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
