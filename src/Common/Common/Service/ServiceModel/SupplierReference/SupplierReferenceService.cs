/*
 * Declares the messages for adding a supplier reference and for looking up references by supplier
 * ID and reference text. Each request is tied to its response through ServiceStack's IReturn<T>.
 */
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.SupplierReference
{
    [Serializable]
    public class AddItemReferenceRequest : IReturn<AddItemReferenceResponse>
    {
        public SupplierReferenceModel SuppRefModel { get; set; }

        public AddItemReferenceRequest(SupplierReferenceModel suppRefModel)
        {
            SuppRefModel = suppRefModel;
        }
    }

    [Serializable]
    public class AddItemReferenceResponse : ResponseModel
    {
        public SupplierReferenceModel SupplierReferenceModel { get; set; }

        /// <summary>
        /// The request field is named SuppRefModel but the response field is
        /// SupplierReferenceModel. The flag given to ResponseModel is true only when a model is
        /// returned.
        /// </summary>
        public AddItemReferenceResponse(SupplierReferenceModel supplierReferenceModel) : base(supplierReferenceModel != null)
        {
            SupplierReferenceModel = supplierReferenceModel;
        }

        public AddItemReferenceResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetSuppRefRequest : IReturn<GetSuppRefResponse>
    {

        public long SupplierId { get; set; }
        public string Reference { get; set; }

        /// <summary>
        /// Both values are stored as given, and the response carries an array of models rather than
        /// a single one.
        /// </summary>
        public GetSuppRefRequest(long supplierId, string reference)
        {
            SupplierId = supplierId;
            Reference = reference;
        }
    }

    [Serializable]
    public class GetSuppRefResponse : ResponseModel
    {
        public SupplierReferenceModel[] SupplierReferenceModels { get; set; }

        public GetSuppRefResponse(SupplierReferenceModel[] supplierReferenceModels) : base(supplierReferenceModels != null)
        {
            SupplierReferenceModels = supplierReferenceModels;
        }

        public GetSuppRefResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
