/*
 * Client calls for server slaves: list, single fetch, count, save, bulk delete, and assigning
 * entities to slaves. Each is a single Post through the encrypted client. Failures are logged and
 * mapped to null, 0 or false.
 */
using Common.Enum;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.ServerSlave;
using ServiceStack;
using System;

namespace Client.Services
{
    public partial class Service
    {
        public ServerSlaveModel[] GetServerSlaves(ServerSlaveFilter serverSlaveFilter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetServerSlavesRequest(serverSlaveFilter)).ServerSlaveModels;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }

    public ServerSlaveModel GetServerSlave(long id)
    {
        try
        {
            // Unwraps the single model from the reply; null on failure.
            return _service.EncryptedClient.Post(new GetServerSlaveRequest(id)).ServerSlaveModel;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }

    public int GetServerSlavesCount(ServerSlaveFilter serverSlaveFilter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetServerSlavesCountRequest(serverSlaveFilter)).Count;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return 0;
        }
    }

    public AddOrUpdateServerSlaveResponse AddOrUpdateServerSlave(ServerSlaveModel serverSlaveModel)
    {
        try
        {
            // Returns the whole save response rather than just the model, so the caller unwraps
            // it; null on failure.
            return _service.EncryptedClient.Post(new AddOrUpdateServerSlaveRequest(serverSlaveModel));
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }

    public bool DeleteServerSlaves(ServerSlaveModel[] serverSlaveModel)
    {
        try
        {
            // The array is sent as it is. False means either a server refusal or an exception.
            return _service.EncryptedClient.Post(new DeleteServerSlavesRequest(serverSlaveModel)).Result;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return false;
        }
    }

    public bool AssignServerSlave(EntityType entityType, long[] entityIds, long[] serverIds)
    {
        try
        {
            // Sends the entity type with both ID arrays in one request and returns only its Result
            // flag. For example, entityIds {1, 2} with serverIds {5} are relayed exactly as given;
            // any pairing of entities with servers happens on the server side.
            return _service.EncryptedClient.Post(new AssignServerSlavesRequest(entityType, entityIds, serverIds)).Result;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return false;
        }
    }
}
}
