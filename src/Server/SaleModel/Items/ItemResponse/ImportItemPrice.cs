/*
 * Outcome of an item price import: carries no data beyond the boolean or exception and code handed
 * to ResponseModel.
 */
using System;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Items.Response
{
    [System.Serializable]
    public class ImportItemPriceResponse : ResponseModel
    {
        public ImportItemPriceResponse(bool res) : base(res)
        {
        }

        public ImportItemPriceResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
