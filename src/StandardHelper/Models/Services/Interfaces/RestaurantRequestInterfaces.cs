/*
 * Empty marker interfaces, one for each restaurant request: halls, tables, ingredients, sold-out
 * items, table orders and their kitchen, reprint, rectification, row status and close steps. None
 * of them declares a member, so any type can implement them without adding code.
 */
namespace StandardHelper.Models.Services.Interfaces
{
    public interface IGetRestaurantHallsRequest
    {
    }

    public interface IGetRestaurantTablesRequest
    {
    }

    public interface IAddRestaurantTableOnTheFlyRequest
    {
    }

    public interface IGetRestaurantIngredientsRequest
    {
    }

    public interface ISetRestaurantSoldOutItemRequest
    {
    }

    public interface IOpenRestaurantTableOrderRequest
    {
    }

    /// <summary>
    /// Kept separate from the online open-order interface, so an offline request can be told apart
    /// by its type.
    /// </summary>
    public interface IOpenRestaurantTableOrderOfflineRequest
    {
    }

    public interface ISyncRestaurantOrderLinesRequest
    {
    }

    public interface ISendRestaurantOrderToKitchenRequest
    {
    }

    public interface IReprintRestaurantOrderRequest
    {
    }

    public interface IPrintRestaurantOrderRectificationRequest
    {
    }

    public interface ISetRestaurantOrderRowsStatusRequest
    {
    }

    public interface ICloseRestaurantOrderRequest
    {
    }
}
