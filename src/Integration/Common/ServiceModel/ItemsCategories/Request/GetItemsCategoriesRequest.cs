/*
 * Wraps an items categories filter for a list query. It also implements
 * IGetItemsCategoriesRequest, so code written against that interface can accept it. It is declared
 * in the ItemsCategories namespace, not Request.
 */
using Common.Model.Filter;
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;
using System;
using Common.Service.ServiceModel.ItemsCategories.Response;

namespace Common.Service.ServiceModel.ItemsCategories;

[Serializable]
public class GetItemsCategoriesRequest : IReturn<GetItemsCategoriesResponse>, IGetItemsCategoriesRequest
{
    public ItemsCategoriesFilter Filter { get; set; }

    public GetItemsCategoriesRequest(ItemsCategoriesFilter itemsCategoriesFilter)
    {
        Filter = itemsCategoriesFilter;
    }
}
