/*
 * Carries an array of numerations to delete. Its declared reply type is DeleteNumerationResponse,
 * in the singular.
 */
using Common.Model;
using Common.Service.ServiceModel.Numerations.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Numerations.Request
{
    public class DeleteNumerationsRequest : IReturn<DeleteNumerationResponse>
    {
        public NumerationsModel[] NumerationsModels { get; set; }
        /// <summary>
        /// The array is stored as given, including null.
        /// </summary>
        public DeleteNumerationsRequest(NumerationsModel[] numerationsModels)
        {
            NumerationsModels = numerationsModels;
        }
    }
}
