/*
 * Reads and saves the server configuration, and fetches the main accounting accounts and the
 * default price group id, each with one encrypted Post. The count reports one configuration
 * without calling the server. Errors are logged and replaced by null or 0.
 */
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.AccountingAccounts.Request;
using Common.Service.ServiceModel.ServerConfig;
using ServiceStack;
using System;

namespace Client.Services
{
    public partial class Service
    {
        public ServerConfigModel GetServerConfig(ServerConfigFilter filter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetServerConfigRequest()).ServerConfigModel;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }
    public int GetServerConfigCount(ServerConfigFilter filter)
    {
        try
        {
            return 1;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return 0;
        }
    }

    public ServerConfigModel AddOrUpdateServerConfig(ServerConfigModel serverConfigModel)
    {
        try
        {
            return _service.EncryptedClient.Post(new AddOrUpdateServerConfigRequest(serverConfigModel)).ServerConfigModel;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }
    public AccountingAccountsModel[] GetMainAccountingAccount()
    {
        try
        {
            // Returns the accounts array from the reply, or null on failure.
            return _service.EncryptedClient.Post(new GetMainAccountingAccountsRequest()).AccountingAccountsModels;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }
    public long? GetDefaultPriceGroup()
    {
        try
        {
            // The null-conditional covers a null reply as well as a missing id, so null can mean
            // no default group, no reply or a failed call.
            return _service.EncryptedClient.Post(new GetDefaultPriceGroupRequest())?.PriceGroupID;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }
}
}
