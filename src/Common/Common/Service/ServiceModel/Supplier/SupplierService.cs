/*
 * Declares the supplier messages for adding or updating one supplier, deleting several, listing by
 * filter and counting by filter. The requests sit in the Supplier namespace, except the count
 * request, which is in Supplier.Request. Each request points through IReturn<T> at its response in
 * Supplier.Response, so moving a type means updating those qualified names. Each response passes
 * ResponseModel either a bool or an exception with an int code.
 */
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceHelper;
using System;
using ServiceStack;

namespace Common.Service.ServiceModel.Supplier
{
    [Serializable]
    public class AddOrUpdateSupplierRequest : IReturn<Response.AddOrUpdateSupplierResponse>
    {
        public SupplierModel SupplierModel { get; set; }

        public AddOrUpdateSupplierRequest(SupplierModel supplierModel)
        {
            SupplierModel = supplierModel;
        }
    }

    [Serializable]
    public class DeleteSuppliersRequest : IReturn<Response.DeleteSuppliersResponse>
    {
        public SupplierModel[] SupplierModels { get; set; }

        public DeleteSuppliersRequest(SupplierModel[] supplierModels)
        {
            SupplierModels = supplierModels;
        }
    }

    [Serializable]
    public class GetSuppliersRequest : IReturn<Response.GetSuppliersResponse>
    {
        public SuppliersFilter Filter { get; set; }

        public GetSuppliersRequest(SuppliersFilter filter)
        {
            Filter = filter;
        }
    }
}

namespace Common.Service.ServiceModel.Supplier.Response
{
    [Serializable]
    public class AddOrUpdateSupplierResponse : ResponseModel
    {
        public SupplierModel SupplierModel { get; set; }

        /// <summary>
        /// The flag given to ResponseModel is true only when a supplier model is supplied, so a
        /// null save result is reported as false with no model attached.
        /// </summary>
        public AddOrUpdateSupplierResponse(SupplierModel supplierModel) : base(supplierModel != null)
        {
            SupplierModel = supplierModel;
        }

        public AddOrUpdateSupplierResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteSuppliersResponse : ResponseModel
    {
        public DeleteSuppliersResponse(bool res) : base(res)
        {
        }

        public DeleteSuppliersResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetSuppliersCountResponse : ResponseModel
    {
        public int Count { get; set; }
        
        /// <summary>
        /// Turns a missing count into Count 0 with a false flag, while 12 becomes Count 12 with a
        /// true flag.
        /// </summary>
        public GetSuppliersCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }
        
        public GetSuppliersCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetSuppliersResponse : ResponseModel
    {
        public SupplierModel[] SupplierModels { get; set; }

        /// <summary>
        /// An empty array is not null, so a filter that matches nothing still gives a true flag
        /// with zero SupplierModels.
        /// </summary>
        public GetSuppliersResponse(SupplierModel[] supplierModels) : base(supplierModels != null)
        {
            SupplierModels = supplierModels;
        }

        public GetSuppliersResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}

namespace Common.Service.ServiceModel.Supplier.Request
{
    [Serializable]
    public class GetSuppliersCountRequest : IReturn<Response.GetSuppliersCountResponse>
    {
        public SuppliersFilter Filter { get; set; }

        public GetSuppliersCountRequest(SuppliersFilter filter)
        {
            Filter = filter;
        }
    }
}
