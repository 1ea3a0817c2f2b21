/*
 * Cash-category queries over the encrypted client. The list call returns just the category array,
 * and the count call returns the full count response. Both log any exception and return null, so
 * null covers both a failed call and an absent array.
 */
using System;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.CashCategories;

namespace Client.Services
{
    public partial class Service
    {
        public CashCategoryModel[] GetCashCategories(CashCategoryFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetCashCategoriesRequest(filter));

                return serviceResponse.CashCategoryModels;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public GetCashCategoriesCountResponse GetCashCategoriesCount(CashCategoryFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetCashCategoriesCountRequest(filter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }
    }
}
