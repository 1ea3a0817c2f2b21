/*
 * Returns one saved numeration, or an exception and a code when the operation failed.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Numerations.Response
{
    public class AddOrUpdateNumerationResponse : ResponseModel
    {
        public NumerationsModel NumerationsModel { get; set; }
        /// <summary>
        /// The base receives true only when a model is present, so a null result is reported as
        /// false.
        /// </summary>
        public AddOrUpdateNumerationResponse(NumerationsModel numerationsModel) : base(numerationsModel != null)
        {
            NumerationsModel = numerationsModel;
        }
        public AddOrUpdateNumerationResponse(Exception ex, int code) : base(ex, code) { }
    }
}
