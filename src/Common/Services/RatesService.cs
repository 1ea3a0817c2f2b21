/*
 * Rate queries and payment: a single rate by id, a filtered list, a count, a summary, and
 * recording a payment on a rate. Each is one Post through the encrypted client, and failures are
 * logged and turned into a fallback value.
 */
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Model.Internal;
using Common.Service.ServiceModel.Rates;
using ServiceStack;
using System;

namespace Client.Services
{
    public partial class Service
    {
        public GetRateResponse GetRate(long id)
    {
        try
        {
            // Returns the raw response for the id, or null on any exception.
            return _service.EncryptedClient.Post(new GetRateRequest(id));
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }

    public RatesModel[] GetRates(RatesFilter filter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetRatesRequest(filter)).RatesModels;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }

    public int GetRatesCount(RatesFilter filter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetRatesCountRequest(filter)).Count;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return 0;
        }
    }

    /// <summary>
    /// Unlike the other methods here, failure returns a BooleanResponse built from the exception
    /// rather than null, so the caller still gets an object to inspect.
    /// </summary>
    public BooleanResponse PaymentRate(RatesModel rateModel, string paymentInfo, DateTime datePayment)
    {
        try
        {
            // Sends the rate together with the payment text and date, and returns only the nested
            // BoolRes from the reply.
            return _service.EncryptedClient.Post(new PaymentRateRequest(rateModel, paymentInfo, datePayment)).BoolRes;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return new BooleanResponse(e);
        }
    }

    public GetSummaryRatesResponse GetSummaryRates(RatesFilter ratesFilter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetSummaryRatesRequest(ratesFilter));
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }
}
}
