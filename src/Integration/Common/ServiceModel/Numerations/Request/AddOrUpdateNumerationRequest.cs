/*
 * Carries one numeration to add or update; IReturn ties the request to
 * AddOrUpdateNumerationResponse for typed clients.
 */
using Common.Model;
using Common.Service.ServiceModel.Numerations.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Numerations.Request
{
    public class AddOrUpdateNumerationRequest : IReturn<AddOrUpdateNumerationResponse>
    {
        public NumerationsModel NumerationsModel { get; set; }
        /// <summary>
        /// The model is stored as given, including null.
        /// </summary>
        public AddOrUpdateNumerationRequest(NumerationsModel numerationsModel)
        {
            NumerationsModel = numerationsModel;
        }
    }
}
