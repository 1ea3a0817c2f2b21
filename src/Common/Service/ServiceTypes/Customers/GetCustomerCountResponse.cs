/*
 * Customer count reply mapping a nullable count to a base flag and an int.
 */
using Common.Service.ServiceHelper;
using System;
using System.Collections.Generic;

namespace Common.Service.ServiceModel.Customers
{
    [Serializable]
    public class GetCustomerCountResponse : ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// Example: 20 gives base(true) and Count 20, while null gives base(false) and Count 0, the
        /// same Count as a real zero.
        /// </summary>
        public GetCustomerCountResponse(Int32? count):base(count.HasValue)
        {
            this.Count = count.GetValueOrDefault();
        }
        public GetCustomerCountResponse(Exception ex, int code) : base(ex, code) { }
    }
}
