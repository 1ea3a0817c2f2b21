/*
 * Reply carrying BagModel entries for a bag query, or an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.CashBarrier
{
    [Serializable]
    public class GetBagResponse : ResponseModel
    {
        public BagModel[] Bags { get; set; }
        /// <summary>
        /// Any non-null array, empty included, gives the base true; null gives false.
        /// </summary>
        public GetBagResponse(BagModel[] bags) : base(bags != null)
        {
            this.Bags = bags;
        }

        public GetBagResponse(Exception ex, int code) : base(ex, code) { }
    }
}
