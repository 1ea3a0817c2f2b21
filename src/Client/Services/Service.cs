/*
 * Forwards client calls for imported buffers, item ledger entries, item lists, price groups, item
 * categories and restaurant ingredients, halls, tables and hall decorations to a remote endpoint
 * through EncryptedClient.Post on the _service field. Each method wraps its arguments in a request
 * object, posts it, and returns either the whole typed response or one property read from it. Each
 * call sits in a try block that logs any exception with Logger.Error and returns a fallback
 * instead of rethrowing. Callers therefore get null, 0, false or, for on-the-fly table creation, a
 * response built from the exception. No state is kept between calls other than the shared client.
 */
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceHelper;
using Common.Service.ServiceModel.Balances;
using Common.Service.ServiceModel.ItemLeadgerEntry;
using Common.Service.ServiceModel.ItemLeadgerEntry.Request;
using Common.Service.ServiceModel.ItemLeadgerEntry.Response;
using Common.Service.ServiceModel.ItemLists;
using Common.Service.ServiceModel.ItemLists.Request;
using Common.Service.ServiceModel.ItemLists.Response;
using Common.Service.ServiceModel.ItemsCategories;
using Common.Service.ServiceModel.ItemsCategories.Request;
using Common.Service.ServiceModel.ItemsCategories.Response;
using Common.Service.ServiceModel.PriceGroups.Request;
using Common.Service.ServiceModel.PriceGroups.Response;
using Common.Service.ServiceModel.Restaurant.Request;
using Common.Service.ServiceModel.Restaurant.Response;
using System;

#nullable disable
namespace Client.Services;

public partial class Service
{
  /// <summary>
  /// Returns only the ImportModels array from the response; a null from this method means the post
  /// or the property read threw, not necessarily that nothing matched.
  /// </summary>
  public Common.Model.Imports.ImportDocumentModel[] GetImportedBuffersDistinct(
    ImportModelFilter filter)
  {
    try
    {
      // If Post yields a null response, reading ImportModels throws NullReferenceException inside
      // the try, so that case also reaches the catch below and returns null.
      return this._service.EncryptedClient.Post<GetImportedBufferDistinctResponse>(new GetImportedBufferDistinctRequest(filter)).ImportModels;
    }
    catch (Exception ex)
    {
      // Exceptions are logged and swallowed; nothing is rethrown, so the caller has only the
      // return value to detect failure.
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Count companion to GetImportedBuffersDistinct, taking the same filter type and returning only
  /// the response's Count.
  /// </summary>
  public int GetImportedBuffersDistinctCount(ImportModelFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetImportedBufferDistinctCountResponse>(new GetImportedBufferDistinctCountRequest(filter)).Count;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      // 0 is the fallback for every count method in this class, so a thrown exception and a filter
      // that matched nothing look identical to the caller.
      return 0;
    }
  }

  /// <summary>
  /// Unlike the import methods, the full response object is returned, so callers read its fields
  /// themselves and must handle a null response when the post fails.
  /// </summary>
  public GetItemLeadgerEntryResponse GetItemLeadgerEntry(ItemLeadgerEntryFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetItemLeadgerEntryResponse>(new GetItemLeadgerEntryRequest(filter));
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Takes the same filter type as GetItemLeadgerEntry; only the Count property of the response is
  /// returned.
  /// </summary>
  public int GetItemLeadgerEntryCount(ItemLeadgerEntryFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetItemLeadgerEntryCountResponse>(new GetItemLeadgerEntryCountRequest(filter)).Count;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return 0;
    }
  }

  /// <summary>
  /// Posts the same ItemLeadgerEntryFilter as the entry list and count methods, but through the
  /// summary request, returning the whole response or null on failure.
  /// </summary>
  public GetSummaryItemLegerEntryResponse GetSummaryItemLegerEntry(ItemLeadgerEntryFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetSummaryItemLegerEntryResponse>(new GetSummaryItemLegerEntryRequest(filter));
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Returns the whole list response; GetItemListsCount below takes the same ItemListFilter.
  /// </summary>
  public GetItemListsResponse GetItemLists(ItemListFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetItemListsResponse>(new GetItemListsRequest(filter));
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Looks up one item list by its numeric id and returns the full response, or null if the post
  /// throws.
  /// </summary>
  public GetItemListResponse GetItemList(long listId)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetItemListResponse>(new GetItemListRequest(listId));
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  public int GetItemListsCount(ItemListFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetItemListsCountResponse>(new GetItemListsCountRequest(filter)).Count;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return 0;
    }
  }

  /// <summary>
  /// The method does not branch on the model; it hands it unchanged to the request and returns
  /// whatever response comes back, or null on failure.
  /// </summary>
  public AddOrUpdateItemListResponse AddOrUpdateItemList(ItemListModel itemListModel)
  {
    try
    {
      return this._service.EncryptedClient.Post<AddOrUpdateItemListResponse>(new AddOrUpdateItemListRequest(itemListModel));
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Sends the whole array in one request, so a failure yields a single null for the batch rather
  /// than per-item results.
  /// </summary>
  public DeleteItemListsResponse DeleteItemLists(ItemListModel[] itemListModels)
  {
    try
    {
      return this._service.EncryptedClient.Post<DeleteItemListsResponse>(new DeleteItemListsRequest(itemListModels));
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Takes no input; returns the ItemListCode string from the response, or null when the post or
  /// the property read fails.
  /// </summary>
  public string GetItemListCode()
  {
    try
    {
      return this._service.EncryptedClient.Post<GetItemListCodeResponse>(new GetItemListCodeRequest()).ItemListCode;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// The PriceGroupsFilter is built from constant arguments, so every call sends the same request
  /// regardless of caller and returns that query's PriceGroupsModels array, or null on failure.
  /// </summary>
  public PriceGroupsModel[] GetPriceList()
  {
    try
    {
      return this._service.EncryptedClient.Post<GetPriceGroupsResponse>(new GetPriceGroupsRequest(new PriceGroupsFilter("", new long?(), false, false))).PriceGroupsModels;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// All six arguments go to the request constructor in the order given; weighted stays nullable
  /// and excludedDep is passed as the array the caller supplied.
  /// </summary>
  public GetItemListPriceChangedResponse GetItemListPrice(
    DateTime fromDate,
    DateTime toDate,
    bool onlyStocked,
    long priceGroupId,
    bool? weighted,
    long[] excludedDep)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetItemListPriceChangedResponse>(new GetItemListPriceChangedRequest(fromDate, toDate, onlyStocked, priceGroupId, weighted, excludedDep));
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Passes the filter, list name, optional price group id and user string to the request and
  /// returns the whole response, or null if anything throws.
  /// </summary>
  public GenerateListFromFilterResponse GenerateListFromFilter(
    Common.Model.Filter.ViewItemFilter filter,
    string name,
    long? priceGroup,
    string user)
  {
    try
    {
      return this._service.EncryptedClient.Post<GenerateListFromFilterResponse>(new GenerateListFromFilterRequest(filter, name, priceGroup, user));
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Returns only the ItemsCategoryModels array; GetItemCategoriesCount below takes the same
  /// ItemsCategoriesFilter.
  /// </summary>
  public ItemsCategoryModel[] GetItemCategories(ItemsCategoriesFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetItemsCategoriesResponse>(new GetItemsCategoriesRequest(filter)).ItemsCategoryModels;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  public int GetItemCategoriesCount(ItemsCategoriesFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetItemsCategoriesCountResponse>(new GetItemsCategoriesCountRequest(filter)).Count;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return 0;
    }
  }

  /// <summary>
  /// updateImage defaults to false and travels with the model in the request; the method returns
  /// the ItemsCategoryModel read from the response, not the argument, or null on failure.
  /// </summary>
  public ItemsCategoryModel AddOrUpdateItemCategory(
    ItemsCategoryModel itemsCategoryModel,
    bool updateImage = false)
  {
    try
    {
      return this._service.EncryptedClient.Post<AddOrUpdateItemsCategoryResponse>(new AddOrUpdateItemsCategoryRequest(itemsCategoryModel, updateImage)).ItemsCategoryModel;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  public bool DeleteIteCategory(ItemsCategoryModel itemsCategoryModel)
  {
    try
    {
      // The single model is wrapped in a one-element array so the batch delete request serves for
      // one category; the response's Result flag is returned.
      return this._service.EncryptedClient.Post<DeleteItemsCategoriesResponse>(new DeleteItemsCategoriesRequest(new ItemsCategoryModel[1]
      {
        itemsCategoryModel
      })).Result;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      // The caller gets false both when the server reports a false Result and when the call
      // throws, with no way to tell the two apart.
      return false;
    }
  }

  /// <summary>
  /// Ingredient, hall and table methods below each offer list by filter, get by id, count by
  /// filter, add or update one model and delete an array, unwrapping one property of the response;
  /// hall decorations have only list, add-or-update and delete.
  /// </summary>
  public RestaurantIngredientModel[] GetRestaurantIngredients(
    RestaurantIngredientsFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetRestaurantIngredientsResponse>(new GetRestaurantIngredientsRequest(filter)).RestaurantIngredientModels;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Returns null either when the call throws or when the response carries no model for the id.
  /// </summary>
  public RestaurantIngredientModel GetRestaurantIngredient(long id)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetRestaurantIngredientResponse>(new GetRestaurantIngredientRequest(id)).RestaurantIngredientModel;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  public int GetRestaurantIngredientsCount(RestaurantIngredientsFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetRestaurantIngredientsCountResponse>(new GetRestaurantIngredientsCountRequest(filter)).Count;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return 0;
    }
  }

  /// <summary>
  /// The returned instance comes from the response, not from the argument passed in; null means the
  /// call failed or the response held no model.
  /// </summary>
  public RestaurantIngredientModel AddOrUpdateRestaurantIngredient(
    RestaurantIngredientModel model)
  {
    try
    {
      return this._service.EncryptedClient.Post<AddOrUpdateRestaurantIngredientResponse>(new AddOrUpdateRestaurantIngredientRequest(model)).RestaurantIngredientModel;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Deletes all given ingredients in one request; true comes back only when the call completes and
  /// the response's Result is true.
  /// </summary>
  public bool DeleteRestaurantIngredients(RestaurantIngredientModel[] models)
  {
    try
    {
      return this._service.EncryptedClient.Post<DeleteRestaurantIngredientsResponse>(new DeleteRestaurantIngredientsRequest(models)).Result;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return false;
    }
  }

  public RestaurantHallModel[] GetRestaurantHalls(RestaurantHallsFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetRestaurantHallsResponse>(new GetRestaurantHallsRequest(filter)).RestaurantHallModels;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  public RestaurantHallModel GetRestaurantHall(long id)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetRestaurantHallResponse>(new GetRestaurantHallRequest(id)).RestaurantHallModel;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Shares RestaurantHallsFilter with GetRestaurantHalls; returns 0 on failure.
  /// </summary>
  public int GetRestaurantHallsCount(RestaurantHallsFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetRestaurantHallsCountResponse>(new GetRestaurantHallsCountRequest(filter)).Count;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return 0;
    }
  }

  public RestaurantHallModel AddOrUpdateRestaurantHall(RestaurantHallModel model)
  {
    try
    {
      return this._service.EncryptedClient.Post<AddOrUpdateRestaurantHallResponse>(new AddOrUpdateRestaurantHallRequest(model)).RestaurantHallModel;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Same batch pattern as ingredient deletion: one request for the whole array, a single bool for
  /// the outcome.
  /// </summary>
  public bool DeleteRestaurantHalls(RestaurantHallModel[] models)
  {
    try
    {
      return this._service.EncryptedClient.Post<DeleteRestaurantHallsResponse>(new DeleteRestaurantHallsRequest(models)).Result;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return false;
    }
  }

  public RestaurantTableModel[] GetRestaurantTables(RestaurantTablesFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetRestaurantTablesResponse>(new GetRestaurantTablesRequest(filter)).RestaurantTableModels;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Fetches one table by id; a null return covers both failure and an empty model in the response.
  /// </summary>
  public RestaurantTableModel GetRestaurantTable(long id)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetRestaurantTableResponse>(new GetRestaurantTableRequest(id)).RestaurantTableModel;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  public int GetRestaurantTablesCount(RestaurantTablesFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetRestaurantTablesCountResponse>(new GetRestaurantTablesCountRequest(filter)).Count;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return 0;
    }
  }

  public RestaurantTableModel AddOrUpdateRestaurantTable(RestaurantTableModel model)
  {
    try
    {
      return this._service.EncryptedClient.Post<AddOrUpdateRestaurantTableResponse>(new AddOrUpdateRestaurantTableRequest(model)).RestaurantTableModel;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Unlike the other methods, failure does not give null: the catch builds an
  /// AddRestaurantTableOnTheFlyResponse from the exception with 0L as its second argument, so
  /// callers always receive a response object and must inspect it; createdBy defaults to null.
  /// </summary>
  public AddRestaurantTableOnTheFlyResponse AddRestaurantTableOnTheFly(
    long? hallId,
    string table,
    int seats,
    bool onlyForThisService,
    string createdBy = null)
  {
    try
    {
      return this._service.EncryptedClient.Post<AddRestaurantTableOnTheFlyResponse>(new AddRestaurantTableOnTheFlyRequest(hallId, table, seats, onlyForThisService, createdBy));
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return new AddRestaurantTableOnTheFlyResponse(ex, 0L);
    }
  }

  public bool DeleteRestaurantTables(RestaurantTableModel[] models)
  {
    try
    {
      return this._service.EncryptedClient.Post<DeleteRestaurantTablesResponse>(new DeleteRestaurantTablesRequest(models)).Result;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return false;
    }
  }

  public RestaurantHallDecorationModel[] GetRestaurantHallDecorations(
    RestaurantHallDecorationsFilter filter)
  {
    try
    {
      return this._service.EncryptedClient.Post<GetRestaurantHallDecorationsResponse>(new GetRestaurantHallDecorationsRequest(filter)).RestaurantHallDecorationModels;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// Returns the decoration model read back from the response, or null when the post fails.
  /// </summary>
  public RestaurantHallDecorationModel AddOrUpdateRestaurantHallDecoration(
    RestaurantHallDecorationModel model)
  {
    try
    {
      return this._service.EncryptedClient.Post<AddOrUpdateRestaurantHallDecorationResponse>(new AddOrUpdateRestaurantHallDecorationRequest(model)).RestaurantHallDecorationModel;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  public bool DeleteRestaurantHallDecorations(RestaurantHallDecorationModel[] models)
  {
    try
    {
      return this._service.EncryptedClient.Post<DeleteRestaurantHallDecorationsResponse>(new DeleteRestaurantHallDecorationsRequest(models)).Result;
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return false;
    }
  }

  /// <summary>
  /// Sends only the hall id and returns the whole response, or null if the call throws.
  /// </summary>
  public ResetRestaurantHallLayoutResponse ResetRestaurantHallLayout(long hallId)
  {
    try
    {
      return this._service.EncryptedClient.Post<ResetRestaurantHallLayoutResponse>(new ResetRestaurantHallLayoutRequest(hallId));
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }

  /// <summary>
  /// The table ids and the group model travel together in one request, so they are merged in a
  /// single call; a null return means that call threw.
  /// </summary>
  public MergeRestaurantTablesResponse MergeRestaurantTables(
    long[] tableIds,
    RestaurantTableModel groupModel)
  {
    try
    {
      return this._service.EncryptedClient.Post<MergeRestaurantTablesResponse>(new MergeRestaurantTablesRequest(tableIds, groupModel));
    }
    catch (Exception ex)
    {
      Logger.Error(ex);
      return null;
    }
  }
}
