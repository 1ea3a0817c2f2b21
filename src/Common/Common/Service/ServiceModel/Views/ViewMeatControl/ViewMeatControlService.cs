/*
 * Declares the read-only messages for meat control views: a list request and a count request. Both
 * take a ViewMeatControlFilter, and each is tied to its response through IReturn<T>.
 */
using System;
using Common.Model.View;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Views.ViewMeatControl
{
    [Serializable]
    public class GetViewMeatControlsRequest : IReturn<GetViewMeatControlsResponse>
    {
        /// <summary>
        /// The filter type is written with a partial Model.Filter path because the file imports
        /// only Common.Model.View.
        /// </summary>
        public Model.Filter.ViewMeatControlFilter Filter { get; set; }
        public GetViewMeatControlsRequest(Model.Filter.ViewMeatControlFilter filter)
        {
            Filter = filter;
        }
    }

    [Serializable]
    public class GetViewMeatControlsResponse : ResponseModel
    {
        public ViewMeatControlModel[] ViewMeatControlModels { get; set; }

        /// <summary>
        /// A null array gives ResponseModel a false flag, while an empty array gives true.
        /// </summary>
        public GetViewMeatControlsResponse(ViewMeatControlModel[] models) : base(models != null)
        {
            ViewMeatControlModels = models;
        }

        public GetViewMeatControlsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetViewMeatControlsCountRequest : IReturn<GetViewMeatControlsCountResponse>
    {
        public Model.Filter.ViewMeatControlFilter Filter { get; set; }
        public GetViewMeatControlsCountRequest(Model.Filter.ViewMeatControlFilter filter)
        {
            Filter = filter;
        }
    }

    [Serializable]
    public class GetViewMeatControlsCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives false and Count 0, while 9 gives true and Count 9.
        /// </summary>
        public GetViewMeatControlsCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetViewMeatControlsCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
