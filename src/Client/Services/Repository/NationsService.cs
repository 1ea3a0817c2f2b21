/*
 * Nation lookups and edits, plus one numeration query, are all sent as request objects through
 * _service.EncryptedClient. Most methods unwrap a single field of the reply (the model array, the
 * count, the saved model or the delete result), so callers see plain values instead of response
 * types. Any exception is logged via Logger.Error and replaced by null, 0 or false, depending on
 * the return type.
 */
using System;
using Common.Enum;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Documents;
using Common.Service.ServiceModel.Nation;
namespace Client.Services
{
    public partial class Service
    {
        public NationModel[] GetNations(NationsFilter nationFilter)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetNationsRequest(nationFilter));
                // Null means either that the call failed or that the reply held no array, and the
                // caller sees the two cases the same way.
                return resp.NationModels;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;

            }
        }

        public int GetNationsCount(NationsFilter nationFilter)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new GetNationsCountRequest(nationFilter));
                return resp.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return 0;
            }
        }

        public NationModel AddOrUpdateNation(NationModel nationModel)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new AddOrUpdateNationRequest(nationModel));
                // Callers should use the returned model rather than the argument, since this is
                // what came back in the reply; null signals failure.
                return resp.NationModel;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }

        public bool DeleteNation(NationModel[] nationModels)
        {
            try
            {
                var resp = _service.EncryptedClient.Post(new DeleteNationsRequest(nationModels));
                // False comes either from the reply's Result or from a caught exception.
                return resp.Result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return false;
            }
        }

        public GetDefaultNumerationDefaultResponse GetDefaultNumerationDefault(NumerationType custInvoice)
        {
            try
            {
                // The second request argument is always true here; only the NumerationType varies.
                return _service.EncryptedClient.Post(new GetDefaultNumerationDefaultRequest(custInvoice, true));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000);
                return null;
            }
        }
    }
}
