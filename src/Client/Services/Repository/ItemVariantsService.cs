/*
 * Client-side calls for item variants. Each method wraps its argument in a request object, posts
 * it through _service.EncryptedClient, and returns either the response or one value taken from it.
 * No state is kept between calls, so they can run in any order. Every exception is caught and
 * passed to Logger.Error, whether it comes from the transport or from reading a field of the
 * reply. The method then falls back to null for response objects or 0 for counts.
 */
using System;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel;


namespace Client.Services
{
    public partial class Service
    {
        public GetItemVariantsResponse GetItemVariants(ItemVariantFilter filter)
        {
            try
            {
                // The response is returned unchanged, so a null here means either that the post
                // threw or that the client returned null, and callers can't tell which.
                return _service.EncryptedClient.Post(new GetItemVariantsRequest(filter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public int GetItemVariantCount(ItemVariantFilter filter)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetItemVariantCountRequest(filter));
                // If the post gives back null, reading Count throws inside the try, so the method
                // still returns 0.
                return resp.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return 0;
            }
        }
        public GetItemVariantResponse GetItemVariant(long listId)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetItemVariantRequest(listId));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        
        public int GetVariantsCount(ItemVariantFilter filter)
        {
            try
            {
                // This posts the same GetItemVariantCountRequest as GetItemVariantCount, so both
                // methods give the same count for the same filter.
                var resp = _service.EncryptedClient.Post(new GetItemVariantCountRequest(filter));

                return resp.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return 0;
            }
        }
        public AddOrUpdateItemVariantResponse AddOrUpdateItemVariant(ItemVariantModel model)
        {
            try
            {
                return _service.EncryptedClient.Post(new AddOrUpdateItemVariantRequest(model));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }
        public DeleteItemVariantsResponse DeleteItemVariants(ItemVariantModel[] models)
        {
            try
            {
                return _service.EncryptedClient.Post(new DeleteItemVariantsRequest(models));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }
    }
}
