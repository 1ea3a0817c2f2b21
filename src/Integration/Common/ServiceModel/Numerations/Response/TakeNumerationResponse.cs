/*
 * Returns the numeration that was taken, or an exception and a code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Numerations.Response
{
    public class TakeNumerationResponse : ResponseModel
    {
        public NumerationsModel NumerationsModel { get; set; }
        /// <summary>
        /// The base receives true only when a model comes back, so a null result is reported as
        /// false.
        /// </summary>
        public TakeNumerationResponse(NumerationsModel numerationsModel) : base(numerationsModel != null)
        {
            NumerationsModel = numerationsModel;
        }
        public TakeNumerationResponse(Exception ex, int code) : base(ex, code) { }
    }
}
