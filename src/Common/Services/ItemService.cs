/*
 * Forwards item, catalogue, supplier-reference, pricing, import and balance operations to a remote
 * endpoint. Each method wraps its arguments in a request object, sends it through
 * _service.EncryptedClient.Post and returns the response or one field of it. The methods do not
 * depend on one another and share only the _service client and Logger used across the partial
 * Service class. Each catches any exception from the call and logs it. It then returns a fallback
 * chosen by its return type: null for most responses and arrays, false for import results, 0 for
 * the cost, and a response built from the exception for the add/update, bulk-update and next-PLU
 * calls.
 */
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Model.Internal;
using Common.Service.ServiceHelper;
using Common.Service.ServiceModel.Balances;
using Common.Service.ServiceModel.Items;
using Common.Service.ServiceModel.Items.Request;
using Common.Service.ServiceModel.Items.Response;
using Common.Service.ServiceModel.ItemsCategories;
using Common.Service.ServiceModel.ItemsCategories.Response;
using      Common.Service.ServiceModel.Numerations.Request;
using      Common.Service.ServiceModel.Numerations.Response;
using Common.Service.ServiceModel.Request.Items;
using Common.Service.ServiceModel.Supplier;
using Common.Service.ServiceModel.Supplier.Response;
using      Common.Service.ServiceModel.SupplierReference;
using Common.Service.ServiceModel.Vat;
using StandardHelper.Helper;
using System;
#pragma warning disable 1591

namespace Client.Services
{
  public partial class Service
  {
    /// <summary>
    /// Uses the same fixed filter arguments as GetSuppliers and GetVats, so the caller has no
    /// control over the filter and gets back only the BalanceModels array.
    /// </summary>
    public BalanceModel[] GetBalances()
    {
      try
      {
        // An exception from Post, or from reading BalanceModels off a null response, lands in the
        // catch below, so a null result can mean a failed call as well as a null array in the
        // response.
        return _service.EncryptedClient.Post(
                          new GetBalancesRequest(new BalancesFilter("", null, false, false)))
                          .BalanceModels;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    public SupplierModel[] GetSuppliers()
    {
      try
      {
        return _service.EncryptedClient.Post(
                            new GetSuppliersRequest(new SuppliersFilter("", null, false, false)))
                            .SupplierModels;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    /// <summary>
    /// brandsContent defaults to the empty string and is passed unchanged into GetBrandsRequest.
    /// </summary>
    public string[] GetBrands(string brandsContent = "")
    {
      try
      {
        return _service.EncryptedClient.Post(new GetBrandsRequest(brandsContent)).Brands;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    /// <summary>
    /// Sends the numeration model with a fixed true flag and returns the whole response, so the
    /// caller must check for null before reading any code from it.
    /// </summary>
    public TakeNumerationResponse TakeNewItemCode(NumerationsModel itemPrefixModel)
    {
      try
      {
        return _service.EncryptedClient.Post(new TakeNumerationRequest(itemPrefixModel, true));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }

    public GetItemsResponse GetItems(ItemsFilter filter)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemsRequest(filter));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    
    /// <summary>
    /// Sends an explicit item id together with the filter, while the overload below sends null in
    /// the id position.
    /// </summary>
    public GetItemResponse GetItem(long itemId, ItemsFilter filter)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemRequest(itemId, filter));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    
    public GetItemResponse GetItem(ItemsFilter filter)
    {
      try
      {
        // The request carries no id here, so only filter describes which item is wanted.
        return _service.EncryptedClient.Post(new GetItemRequest(null, filter));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    
    /// <summary>
    /// The two GetItemPrice overloads pick different GetItemPriceRequest constructors by the type
    /// of the first argument: a string reference here and a numeric id below, and an int or long
    /// argument binds to the id overload.
    /// </summary>
    public GetItemPriceResponse GetItemPrice(string itemRef, long priceGroupId)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemPriceRequest(itemRef, priceGroupId));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    public GetItemPriceResponse GetItemPrice(long itemID, long priceGroupId)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemPriceRequest(itemID, priceGroupId));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    
    public GetItemPluResponse GetItemPlu(ParseCodePluModel parseCodePluModel, long priceGroup)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemPluRequest(parseCodePluModel, priceGroup));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }

    #region Item
    public GetItemInfoResponse GetItemInfo(long itemId)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemInfoRequest(itemId));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    
    /// <summary>
    /// Returns the whole response rather than an int, so a failure shows up as null instead of the
    /// 0 that the count methods in the other service files return.
    /// </summary>
    public GetItemsCountResponse GetItemsCount(ItemsFilter filter)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemsCountRequest(filter));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    public GetItemsStockResponse GetItemsStock(GetItemsStockRequest getItemsStockRequest)
    {
      try
      {
        // Forwards a request object built by the caller unchanged, unlike the other methods, which
        // build their own, so the caller decides all of its contents.
        return _service.EncryptedClient.Post(getItemsStockRequest);
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    #endregion
    public ItemsCategoryModel[] GetItemCategory(ItemsCategoriesFilter categoriesFilter)
    {
      try
      {
        // Any failure, including a null response, yields null rather than an empty array, so
        // callers must check before iterating.
        return _service.EncryptedClient.Post(new GetItemsCategoriesRequest(categoriesFilter)).ItemsCategoryModels;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }

    public VatModel[] GetVats()
    {
      try
      {
        return _service.EncryptedClient.Post(new GetVatsRequest(new VatFilter("", null, false, false))).VatModels;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }

    /// <summary>
    /// On failure the caller still gets a non-null response, built from the exception with 0 as its
    /// second argument, instead of null.
    /// </summary>
    public AddOrUpdatePriceTableResponse AddOrUpdatePriceTable(long itemId, double newPrice, string user)
    {
      try
      {
        return _service.EncryptedClient.Post(new AddOrUpdatePriceTableRequest(itemId, newPrice, user));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return new AddOrUpdatePriceTableResponse(ex, 0);
      }
    }
    /// <summary>
    /// Has the same failure handling as AddOrUpdatePriceTable: a response wrapping the exception
    /// rather than null.
    /// </summary>
    public AddOrUpdateItemsResponse AddOrUpdateItem(ItemModel itemModel)
    {
      try
      {
        return _service.EncryptedClient.Post(new AddOrUpdateItemRequest(itemModel));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return new AddOrUpdateItemsResponse(ex, 0);
      }
    }
    /// <summary>
    /// Also returns a response built from the exception and 0 when the call throws.
    /// </summary>
    public AddItemReferenceResponse AddSuppReference(SupplierReferenceModel suppRefModel)
    {
      try
      {
        return _service.EncryptedClient.Post(new AddItemReferenceRequest(suppRefModel));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return new AddItemReferenceResponse(ex, 0);
      }
    }
    /// <summary>
    /// Unlike the add/update calls, a failed delete yields null, so callers must check for null
    /// before reading the result.
    /// </summary>
    public DeleteItemsResponse DeleteItems(long[] itemIds)
    {
      try
      {
        return _service.EncryptedClient.Post(new DeleteItemsRequest(itemIds));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    /// <summary>
    /// Returns only the ServerMsgModel from the check response, so null means either the call
    /// failed or the response carried no message.
    /// </summary>
    public ServerMsgModel CheckItem(ItemModel itemModel)
    {
      try
      {
        return _service.EncryptedClient.Post(new CheckItemRequest(itemModel)).ServerMsgModel;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    #region SuppliersReference
    public GetItemsReferencesResponse GetItemsReferences(ItemsReferenceFilter filter)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemsReferencesRequest(filter));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }

    public GetItemReferenceResponse GetItemReference(long suppId, string reference)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemReferenceRequest(suppId, reference));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
    /// <summary>
    /// Returns the whole count response, which is null when the call fails.
    /// </summary>
    public GetItemsReferencesCountResponse GetItemsReferencesCount(ItemsReferenceFilter filter)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemsReferencesCountRequest(filter));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }

    #endregion

    #region Import/Export
    /// <summary>
    /// The import methods return only the response's Result flag, and they return false both when
    /// the server reports failure and when the call throws. Only the log tells the two cases apart.
    /// </summary>
    public bool ImportItem(ItemModel itemModel)
    {
      try
      {
        return _service.EncryptedClient.Post(new ImportItemRequest(itemModel)).Result;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return false;
      }
    }
    public bool ImportBarcodes(BarcodeImportModel itemModel)
    {
      try
      {
        return _service.EncryptedClient.Post(new Common.Service.ServiceModel.Items.Request.ImportBarcodesRequest(itemModel)).Result;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return false;
      }
    }
    public bool ImportSuppRef(SupplierReferenceModel suppRefmodel)
    {
      try
      {
        return _service.EncryptedClient.Post(new ImportSuppRefRequest(suppRefmodel)).Result;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return false;
      }
    }
    public bool ImportItemPrice(PriceImportModel priceImportModel)
    {
      try
      {
        return _service.EncryptedClient.Post(new Common.Service.ServiceModel.Items.Request.ImportItemPriceRequest(priceImportModel)).Result;
      }
      
      catch (Exception ex)
      {
          Logger.Error(ex);
          return false;
      }
    }
    public bool ImportItemPlu(PluImportModel pluImportModel)
    {
      try
      {
        return _service.EncryptedClient.Post(new ImportItemPluRequest(pluImportModel)).Result;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return false;
      }
    }
    #endregion

    /// <summary>
    /// Returns 0 on failure, the same value as a real zero cost, so the exception is visible only
    /// in the log.
    /// </summary>
    public double GetItemCost(long itemId, long warehouseId)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemCostRequest(itemId, warehouseId)).ItemCost;
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return 0;
      }
    }

    #region Balance
    public GetNextBalancePluResponse GetNextBalancePlu(long balanceId)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetNextBalancePluRequest(balanceId));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          // The fallback response wraps the exception with 0, like the add/update calls, so
          // callers get a non-null response on failure.
          return new GetNextBalancePluResponse(ex, 0);
      }
    }
    #endregion
    #region Bulk Update Products
    /// <summary>
    /// All listed ids and the single update model travel in one request, and a failure returns a
    /// response wrapping the exception rather than null.
    /// </summary>
    public BulkUpdateItemsResponse BulkUpdateItems(long[] itemIds, ItemBulkUpdateModel itemModel, string user)
    {
      try
      {
        return _service.EncryptedClient.Post(new BulkUpdateItemsRequest(itemIds, itemModel, user));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return new BulkUpdateItemsResponse(ex, 0);
      }
    }
    #endregion
    /// <summary>
    /// warehouseId may be null and, like withStock, is passed through to the request as given.
    /// </summary>
    public GetItemVariantStocksResponse GetItemVariantStocks(long itemId, bool withStock, long? warehouseId)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemVariantStocksRequest(itemId, withStock, warehouseId));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }

    /// <summary>
    /// The device import type is the only input and is passed straight into the request, and the
    /// method returns null if the call fails.
    /// </summary>
    public GetItemForExportDeviceResponse GetItemForExportDevice(Common.Enum.DeviceImportType deviceImportType)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetItemForExportDeviceRequest(deviceImportType));
      }
      catch (Exception ex)
      {
          Logger.Error(ex);
          return null;
      }
    }
  }
}
