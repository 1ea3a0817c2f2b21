/*
 * Handles PLU lookups: GetItemPluRequest sends a ParseCodePluModel with a price group and gets
 * back matching ItemModel entries. GetNextBalancePluRequest sends an id named BalanceID and gets
 * back the next free PLU number. Each response forwards either a result-based flag or an exception
 * and code to ResponseModel.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using StandardHelper.Helper;
using System;

namespace Common.Service.ServiceModel.Items
{
    [System.Serializable]
    public class GetItemPluResponse : ResponseModel
    {
        public Model.ItemModel[] ItemModels { get; set; }

        public GetItemPluResponse(Model.ItemModel[] itemModels) : base(itemModels != null)
        {
            ItemModels = itemModels;
        }

        public GetItemPluResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }

    [System.Serializable]
    public class GetItemPluRequest : ServiceStack.IReturn<GetItemPluResponse>
    {
        /// <summary>
        /// The parsed PLU model and price group are stored as given; the price group id is a plain
        /// long with no null case.
        /// </summary>
        public GetItemPluRequest(ParseCodePluModel parseCodePlu, long priceGroup)
        {
            ParseCodePluModel = parseCodePlu;
            PriceGroup = priceGroup;
        }

        public ParseCodePluModel ParseCodePluModel { get; set; }
        public long PriceGroup { get; set; }
    }

    [System.Serializable]
    public class GetNextBalancePluResponse : ResponseModel
    {
        public int NextFreePlu { get; set; }

        /// <summary>
        /// The flag is true only for a positive number: 5 gives true, while 0 or -1 give false yet
        /// are still stored in NextFreePlu.
        /// </summary>
        public GetNextBalancePluResponse(int nextFreePlu) : base(nextFreePlu > 0)
        {
            NextFreePlu = nextFreePlu;
        }

        public GetNextBalancePluResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }

    public class GetNextBalancePluRequest : ServiceStack.IReturn<GetNextBalancePluResponse>
    {
        public GetNextBalancePluRequest(long balanceID)
        {
            BalanceID = balanceID;
        }

        public long BalanceID { get; set; }
    }
}
