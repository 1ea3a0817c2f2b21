/*
 * Reply echoing one ItemListModel. The model constructor passes its non-null test to
 * ResponseModel, and the exception constructor leaves ItemListModel null.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemLists.Response
{
    [Serializable]
    public class AddOrUpdateItemListResponse : ResponseModel
    {
        public ItemListModel ItemListModel { get; set; }

        public AddOrUpdateItemListResponse(ItemListModel itemListModel) : base(itemListModel != null)
        {
            ItemListModel = itemListModel;
        }

        public AddOrUpdateItemListResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
