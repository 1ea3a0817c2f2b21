/*
 * Carries the item lot and expiration records to update, and its typed reply is
 * UpdateLotAndExpResponse.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.ItemsLotsAndExpirations;

public class UpdateLotAndExpRequest : IReturn<UpdateLotAndExpResponse>
{
    public ItemLotsAndExpirationModel[] ListToUpd { get; set; }

    public UpdateLotAndExpRequest(ItemLotsAndExpirationModel[] listToUpd)
    {
        ListToUpd = listToUpd;
    }
}
