/*
 * Lists fidelity point ledger entries matching a PointFidelityLeadgerEntryFilter; the request
 * carries the filter, and the response the matching models or an exception and code.
 */
using System;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.PointFidelityLeadgerEntry
{
    [System.Serializable]
    public class GetPointFidelityLeadgerEntryResponse : ResponseModel
    {
        public Model.PointFidelityLeadgerEntryModel[] PointFidelityLeadgerEntryModels { get; set; }

        /// <summary>
        /// The flag passed to ResponseModel is true for any non-null array, including an empty one.
        /// </summary>
        public GetPointFidelityLeadgerEntryResponse(Model.PointFidelityLeadgerEntryModel[] pointFidelityLeadgerEntryModels) : base(pointFidelityLeadgerEntryModels != null)
        {
            PointFidelityLeadgerEntryModels = pointFidelityLeadgerEntryModels;
        }

        public GetPointFidelityLeadgerEntryResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }

    [System.Serializable]
    public class GetPointFidelityLeadgerEntryRequest : ServiceStack.IReturn<GetPointFidelityLeadgerEntryResponse>
    {
        /// <summary>
        /// The same filter type is used by the count and summary requests, so one filter can drive
        /// all three calls.
        /// </summary>
        public GetPointFidelityLeadgerEntryRequest(Model.Filter.PointFidelityLeadgerEntryFilter filter)
        {
            Filter = filter;
        }

        /// <summary>
        /// Filtre de la requête.
        /// </summary>
        public Model.Filter.PointFidelityLeadgerEntryFilter Filter { get; set; }
    }

}
