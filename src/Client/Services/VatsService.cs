/*
 * Adds VAT operations to the partial Service class: get a filtered list, count, add-or-update one
 * model and delete several. Each method sends one request through the encrypted client and reads a
 * single field off the response. Exceptions are logged and replaced by null, 0 or false.
 */
using System;
using Common.Model;
using Common.Helper;
using Common.Service.ServiceModel.Vat;
using Common.Model.Filter;

namespace Client.Services
{
    public partial class Service
    {
        public VatModel[] GetVats(VatFilter vatFilter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetVatsRequest(vatFilter));

                return serviceResponse.VatModels;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Takes the same VatFilter as GetVats. A 0 here is returned both when nothing matches and
        /// after a logged error.
        /// </summary>
        public int GetVatsCount(VatFilter vatFilter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetVatsCountRequest(vatFilter));

                return serviceResponse.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return 0;
            }
        }

        public VatModel AddOrUpdateVat(VatModel vatModel)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new AddOrUpdateVatRequest(vatModel));

                return serviceResponse.VatModel;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// All the given models are sent in one request, and the server's Result flag is the return
        /// value.
        /// </summary>
        public bool DeleteVats(VatModel[] vatModel)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new DeleteVatsRequest(vatModel));

                return serviceResponse.Result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }
    }
}
