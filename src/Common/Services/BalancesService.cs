/*
 * Client-side calls build balance requests from a BalancesFilter, post them through
 * _service.EncryptedClient and unwrap the models or count from the reply.
 */
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Balances;
using System;

namespace Client.Services
{
  public partial class Service
  {
    public BalanceModel[] GetBalances(BalancesFilter filter)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetBalancesRequest(filter)).BalanceModels;
      }
      catch (Exception ex)
      {
        // Any exception is logged and swallowed. This returns null, and GetBalancesCount returns
        // 0, the same value as no matches.
        Logger.Error(ex);
        return null;
      }
    }

    public int GetBalancesCount(BalancesFilter filter)
    {
      try
      {
        return _service.EncryptedClient.Post(new GetBalancesCountRequest(filter)).Count;
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
        return 0;
      }
    }
  }
}
