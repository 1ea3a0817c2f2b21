/*
 * Scheduled execution calls: list, single fetch, count, save and bulk delete, each a single
 * encrypted Post. Failure handling differs by method: list and save return null and count returns
 * 0, while the single fetch and the delete return a response built from the exception, so their
 * callers check that response instead of testing for null.
 */
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.ScheduledExecution;
using ServiceStack;
using System;

namespace Client.Services
{
    public partial class Service
    {
        public ScheduledExecutionModel[] GetScheduledExecutions(ScheduledExecutionFilter filter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetScheduledExecutionsRequest(filter)).Models;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }

    public GetScheduledExecutionResponse GetScheduledExecution(long id)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetScheduledExecutionRequest(id));
        }
        catch (Exception e)
        {
            Logger.Error(e);
            // Builds an error response from the caught exception, passing 0 as the second
            // argument, as the delete method also does.
            return new GetScheduledExecutionResponse(e, 0);
        }
    }

    public int GetScheduledExecutionsCount(ScheduledExecutionFilter filter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetScheduledExecutionsCountRequest(filter)).Count;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return 0;
        }
    }

    public ScheduledExecutionModel AddOrUpdateScheduledExecution(ScheduledExecutionModel model)
    {
        try
        {
            return _service.EncryptedClient.Post(new AddOrUpdateScheduledExecutionRequest(model)).Model;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }

    public DeleteScheduledExecutionsResponse DeleteScheduledExecutions(ScheduledExecutionModel[] models)
    {
        try
        {
            // Returns the full delete response unchanged, unlike the other delete methods here,
            // which return only a bool.
            return _service.EncryptedClient.Post(new DeleteScheduledExecutionsRequest(models));
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return new DeleteScheduledExecutionsResponse(e, 0);
        }
    }
}
}
