/*
 * Declares two groups of messages. The first maintains VAT rates: add or update one, delete
 * several, and list or count by VatFilter. The second reads item views: fetch one item view, list
 * and count them by ViewItemFilter, fetch one item reference view, and list and count those by
 * ViewItemReferenceFilter. Every request binds its response through ServiceStack's IReturn<T>, and
 * every response passes ResponseModel either a bool derived from its result or an exception with
 * an int code. Single-model and array responses set the flag from a null check, while count
 * responses set it from whether the count has a value and store 0 when it doesn't.
 */
using System;
using Common.Model;
using Common.Model.Filter;
using Common.Model.View;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Vat
{
    [Serializable]
    public class AddOrUpdateVatRequest : IReturn<AddOrUpdateVatResponse>
    {
        public VatModel VatModel { get; set; }

        public AddOrUpdateVatRequest(VatModel vatModel)
        {
            VatModel = vatModel;
        }
    }

    [Serializable]
    public class AddOrUpdateVatResponse : ResponseModel
    {
        public VatModel VatModel { get; set; }

        /// <summary>
        /// The flag is vatModel != null, so a save that yields no model is reported as false with
        /// VatModel null.
        /// </summary>
        public AddOrUpdateVatResponse(VatModel vatModel) : base(vatModel != null)
        {
            VatModel = vatModel;
        }

        public AddOrUpdateVatResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteVatsRequest : IReturn<DeleteVatsResponse>
    {
        public VatModel[] VatModels { get; set; }

        /// <summary>
        /// Deletion is sent whole VatModel objects rather than IDs.
        /// </summary>
        public DeleteVatsRequest(VatModel[] vatModels)
        {
            VatModels = vatModels;
        }
    }

    [Serializable]
    public class DeleteVatsResponse : ResponseModel
    {
        public DeleteVatsResponse(bool res) : base(res)
        {
        }

        public DeleteVatsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetVatsCountRequest : IReturn<GetVatsCountResponse>
    {
        public VatFilter Filter { get; set; }

        public GetVatsCountRequest(VatFilter filter)
        {
            Filter = filter;
        }
    }

    [Serializable]
    public class GetVatsCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives a false flag and Count 0, while 21 gives a true flag and Count 21.
        /// </summary>
        public GetVatsCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetVatsCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetVatsRequest : IReturn<GetVatsResponse>
    {
        public VatFilter Filter { get; set; }

        public GetVatsRequest(VatFilter vatFilter)
        {
            Filter = vatFilter;
        }
    }

    [Serializable]
    public class GetVatsResponse : ResponseModel
    {
        public VatModel[] VatModels { get; set; }

        /// <summary>
        /// An empty array is non-null, so a filter that matches no VAT rates still gives true with
        /// zero VatModels.
        /// </summary>
        public GetVatsResponse(VatModel[] vatModels) : base(vatModels != null)
        {
            VatModels = vatModels;
        }

        public GetVatsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
    
    /// <summary>
    /// Identifies one item view by ItemId, CodInt or Barcode, with an optional PriceGroupId. ItemId
    /// is nullable, so a caller can leave it out and send only a code or a barcode.
    /// </summary>
    [Serializable]
    public class GetViewItemRequest : IReturn<GetViewItemResponse>
    {
        public long? ItemId { get; set; }
        public string Reference { get; set; }
        public string CodInt { get; set; }
        public string Barcode { get; set; }
        public long? PriceGroupId { get; set; }
        /// <summary>
        /// priceGroupId defaults to null, so existing calls with three arguments leave PriceGroupId
        /// empty.
        /// </summary>
        public GetViewItemRequest(long? itemId, string codInt, string barcode, long? priceGroupId = null)
        {
            ItemId = itemId;
            CodInt = codInt;
            Barcode = barcode;
            PriceGroupId = priceGroupId;
        }
    }
    
    [Serializable]
    public class GetViewItemResponse : ResponseModel
    {
        public ViewItemModel ViewItemModel { get; set; }

        /// <summary>
        /// A null model gives a false flag and leaves ViewItemModel null.
        /// </summary>
        public GetViewItemResponse(ViewItemModel model) : base(model != null)
        {
            ViewItemModel = model;
        }

        public GetViewItemResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetViewItemsRequest : IReturn<GetViewItemsResponse>
    {
        public ViewItemFilter Filter { get; set; }
        /// <summary>
        /// The count request takes the same ViewItemFilter type, so one filter can be sent to both
        /// to get the items and how many there are.
        /// </summary>
        public GetViewItemsRequest(ViewItemFilter filter)
        {
            Filter = filter;
        }
    }

    [Serializable]
    public class GetViewItemsResponse : ResponseModel
    {
        public ViewItemModel[] ViewItemModels { get; set; }

        public GetViewItemsResponse(ViewItemModel[] models) : base(models != null)
        {
            ViewItemModels = models;
        }

        public GetViewItemsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
    
    [Serializable]
    public class GetViewItemsCountRequest : IReturn<GetViewItemsCountResponse>
    {
        public ViewItemFilter Filter { get; set; }
        public GetViewItemsCountRequest(ViewItemFilter filter)
        {
            Filter = filter;
        }
    }

    [Serializable]
    public class GetViewItemsCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// Follows the same count rule: null gives false and Count 0, while 40 gives true and Count
        /// 40.
        /// </summary>
        public GetViewItemsCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetViewItemsCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
    
    [Serializable]
    public class GetViewItemReferenceRequest : IReturn<GetViewItemReferenceResponse>
    {
        public long SupplierId { get; set; }
        public long? WarehouseID { get; set; }
        public string Reference { get; set; }
        public string CodInt { get; set; }
        public string Barcode { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// SupplierId is required, while WarehouseID is nullable. The reference, code, barcode and
        /// description are stored as given, including null.
        /// </summary>
        public GetViewItemReferenceRequest(long supplierId, long? warehouseID, string reference, string codInt, string barcode, string description)
        {
            SupplierId = supplierId;
            WarehouseID = warehouseID;
            Reference = reference;
            CodInt = codInt;
            Barcode = barcode;
            Description =  description;
        }
    }
    
    [Serializable]
    public class GetViewItemReferenceResponse : ResponseModel
    {
        public ViewItemReferenceModel ViewItemReferenceModel { get; set; }

        /// <summary>
        /// The flag is true only when a reference view model is returned.
        /// </summary>
        public GetViewItemReferenceResponse(ViewItemReferenceModel model) : base(model != null)
        {
            ViewItemReferenceModel = model;
        }

        public GetViewItemReferenceResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetViewItemReferencesCountRequest : IReturn<GetViewItemReferencesCountResponse>
    {
        public ViewItemReferenceFilter Filter { get; set; }
        public GetViewItemReferencesCountRequest(ViewItemReferenceFilter filter)
        {
            Filter = filter;
        }
    }

    [Serializable]
    public class GetViewItemReferencesCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives a false flag and Count 0; any other value is stored with a true flag.
        /// </summary>
        public GetViewItemReferencesCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetViewItemReferencesCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetViewItemReferencesRequest : IReturn<GetViewItemReferencesResponse>
    {
        public ViewItemReferenceFilter Filter { get; set; }
        public GetViewItemReferencesRequest(ViewItemReferenceFilter filter)
        {
            Filter = filter;
        }
    }

    [Serializable]
    public class GetViewItemReferencesResponse : ResponseModel
    {
        public ViewItemReferenceModel[] ViewItemReferenceModels { get; set; }

        /// <summary>
        /// A null array gives false, while an empty array gives true with no references.
        /// </summary>
        public GetViewItemReferencesResponse(ViewItemReferenceModel[] models) : base(models != null)
        {
            ViewItemReferenceModels = models;
        }

        public GetViewItemReferencesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
