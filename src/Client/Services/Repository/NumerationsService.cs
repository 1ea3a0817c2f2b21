/*
 * Numeration records are read, counted, saved, deleted and taken through _service.EncryptedClient,
 * exposed here under item-prefix method names. Every method returns the raw response object
 * instead of unwrapping a field. Even the count call therefore yields a response or null rather
 * than an int. Exceptions are logged through Logger.Error and turned into null.
 */
using System;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Documents;
using Common.Service.ServiceModel.Items;
using Common.Service.ServiceModel.Nation;
using Common.Service.ServiceModel.Numerations.Request;
using Common.Service.ServiceModel.Numerations.Response;

namespace Client.Services
{
    public partial class Service
    {

        public GetNumerationsResponse GetItemPrefix(NumerationsFilter filter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetNumerationsRequest(filter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public GetNumerationsCountResponse GetItemPrefixCount(NumerationsFilter filter)
        {
            try
            {
                // Unlike the int-returning count methods elsewhere in Service, this one gives null
                // on failure, so callers must check for null before reading the count.
                return _service.EncryptedClient.Post(new GetNumerationsCountRequest(filter));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public AddOrUpdateNumerationResponse AddOrUpdateItemPrefix(NumerationsModel itemPrefixModel)
        {
            try
            {
                return _service.EncryptedClient.Post(new AddOrUpdateNumerationRequest(itemPrefixModel));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public DeleteNumerationResponse DeleteItemPrefix(NumerationsModel[] itemPrefixModels )
        {
            try
            {
                // The whole array goes in one request, and a null result says nothing about which
                // records, if any, were removed.
                return _service.EncryptedClient.Post(new DeleteNumerationsRequest(itemPrefixModels));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }

        }
        public TakeNumerationResponse TakeItemPrefix(NumerationsModel itemPrefixModels)
        {
            try
            {
                // The model is sent with a fixed true as the second request argument, matching the
                // call in GetDefaultNumerationDefault.
                return _service.EncryptedClient.Post(new TakeNumerationRequest(itemPrefixModels, true));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }

        }
    }
}
