using System;
using ServiceStack;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The GetKitchenBoardRequest Class member.
    /// </summary>
    [Serializable]
    public class GetKitchenBoardRequest : IReturn<GetKitchenBoardResponse>
    {
        /// <summary>
        /// The GetKitchenBoardRequest.
        /// </summary>
        public GetKitchenBoardRequest()
        {
        }
    }
}
