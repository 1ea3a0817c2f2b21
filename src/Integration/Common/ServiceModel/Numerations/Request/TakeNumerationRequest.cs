/*
 * Asks the service to take a numeration. It carries a numeration model and a CheckIfBusy flag that
 * both constructors pass through unchanged.
 */
using Common.Enum;
using Common.Model;
using Common.Service.ServiceModel.Numerations.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Numerations.Request
{
    public class TakeNumerationRequest : IReturn<TakeNumerationResponse>
    {
        public NumerationsModel NumerationsModel { get; set; }
        public bool CheckIfBusy { get; set; }
        public TakeNumerationRequest(NumerationsModel numerationsModel, bool checkIfBusy)
        {
            NumerationsModel = numerationsModel;
            CheckIfBusy = checkIfBusy;
        }

        /// <summary>
        /// Builds a fresh model with only NumerationType set, for callers that know just the type.
        /// All other model properties keep their defaults.
        /// </summary>
        public TakeNumerationRequest(NumerationType numerationType, bool checkIfBusy)
        {
            NumerationsModel = new NumerationsModel() { NumerationType = numerationType };
            CheckIfBusy = checkIfBusy;
        }
    }
}
