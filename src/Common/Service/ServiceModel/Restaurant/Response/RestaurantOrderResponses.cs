/*
 * Replies for restaurant order operations. Most carry only the Result flag: opening a table order
 * online or offline, syncing lines, sending to the kitchen, reprinting, printing a rectification,
 * setting row status, splitting a payment, closing the order and getting the kitchen board. Only
 * GetRestaurantOrderPaymentsResponse carries data, with Result true for any non-null payment
 * array.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Restaurant.Response
{
    [Serializable]
    public class OpenRestaurantTableOrderResponse : ResponseModel
    {
        /// <summary>
        /// Result is whatever the caller passes; the reply adds no data of its own.
        /// </summary>
        public OpenRestaurantTableOrderResponse(bool result) : base(result)
        {
        }

        public OpenRestaurantTableOrderResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class OpenRestaurantTableOrderOfflineResponse : ResponseModel
    {
        public OpenRestaurantTableOrderOfflineResponse(bool result) : base(result)
        {
        }

        public OpenRestaurantTableOrderOfflineResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class SyncRestaurantOrderLinesResponse : ResponseModel
    {
        public SyncRestaurantOrderLinesResponse(bool result) : base(result)
        {
        }

        public SyncRestaurantOrderLinesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class SendRestaurantOrderToKitchenResponse : ResponseModel
    {
        public SendRestaurantOrderToKitchenResponse(bool result) : base(result)
        {
        }

        public SendRestaurantOrderToKitchenResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class ReprintRestaurantOrderResponse : ResponseModel
    {
        public ReprintRestaurantOrderResponse(bool result) : base(result)
        {
        }

        public ReprintRestaurantOrderResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class PrintRestaurantOrderRectificationResponse : ResponseModel
    {
        public PrintRestaurantOrderRectificationResponse(bool result) : base(result)
        {
        }

        public PrintRestaurantOrderRectificationResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class SetRestaurantOrderRowsStatusResponse : ResponseModel
    {
        /// <summary>
        /// One flag reports the whole status change, not each row.
        /// </summary>
        public SetRestaurantOrderRowsStatusResponse(bool result) : base(result)
        {
        }

        public SetRestaurantOrderRowsStatusResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class SplitPaymentResponse : ResponseModel
    {
        /// <summary>
        /// Only the outcome of the split is reported; no resulting payments are included.
        /// </summary>
        public SplitPaymentResponse(bool result) : base(result)
        {
        }

        public SplitPaymentResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class CloseRestaurantOrderResponse : ResponseModel
    {
        public CloseRestaurantOrderResponse(bool result) : base(result)
        {
        }

        /// <summary>
        /// code defaults to 0, so the close reply can be built from the exception alone; every
        /// other exception constructor here requires a code.
        /// </summary>
        public CloseRestaurantOrderResponse(Exception ex, int code = 0) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantOrderPaymentsResponse : ResponseModel
    {
        public RestaurantOrderPaymentModel[] RestaurantOrderPaymentModels { get; set; }

        /// <summary>
        /// An empty payment array still gives Result true; only null gives false.
        /// </summary>
        public GetRestaurantOrderPaymentsResponse(RestaurantOrderPaymentModel[] restaurantOrderPaymentModels) : base(restaurantOrderPaymentModels != null)
        {
            RestaurantOrderPaymentModels = restaurantOrderPaymentModels;
        }

        public GetRestaurantOrderPaymentsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetKitchenBoardResponse : ResponseModel
    {
        /// <summary>
        /// Holds only the Result flag; no kitchen-board data travels in this reply.
        /// </summary>
        public GetKitchenBoardResponse(bool result) : base(result)
        {
        }

        public GetKitchenBoardResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
