/*
 * Reply to a send-variations run, carrying two batch paths and two flags alongside the outcome.
 * The exception form sets none of them.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.CashBarrier
{
    [Serializable]
    public class SendVariationsResponse : ResponseModel
    {
        public string VariationsCashBatchPath { get; set; }
        public string VariationsBalanceBatchPath { get; set; }
        public bool UpdateBalances { get; set; }
        public bool ContinueProcess { get; set; }

        /// <summary>
        /// Only the bool goes to the base; the paths and flags are stored as given. On the
        /// exception constructor they keep their defaults, null for the paths and false for the
        /// flags.
        /// </summary>
        public SendVariationsResponse(bool res, string variationsCashBatchPath, string variationsBalanceBatchPath, bool updateBalances, bool continueProcess) : base(res) 
        {
            VariationsCashBatchPath = variationsCashBatchPath;
            VariationsBalanceBatchPath = variationsBalanceBatchPath;
            UpdateBalances = updateBalances;
            ContinueProcess = continueProcess;
        }
        public SendVariationsResponse(Exception ex, int code) : base(ex, code) { }
    }
}
