/*
 * Reports an items category deletion as a boolean outcome, or as an exception with a code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemsCategories.Response
{
    [Serializable]
    public class DeleteItemsCategoriesResponse : ResponseModel
    {
        public DeleteItemsCategoriesResponse(bool res) : base(res) { }
        public DeleteItemsCategoriesResponse(Exception ex, int code) : base(ex, code) { }
    }
}
