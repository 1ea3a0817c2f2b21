/*
 * Returns the numerations found by a query, or an exception and a code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Numerations.Response
{
    public class GetNumerationsResponse : ResponseModel
    {
        public NumerationsModel[] NumerationsModels { get; set; }
        /// <summary>
        /// An empty array still passes true to the base, and only a null array passes false.
        /// </summary>
        public GetNumerationsResponse(NumerationsModel[] numerationsModels) : base(numerationsModels != null)
        {
            NumerationsModels = numerationsModels;
        }
        public GetNumerationsResponse(Exception ex, int code) : base(ex, code) { }
    }
}
