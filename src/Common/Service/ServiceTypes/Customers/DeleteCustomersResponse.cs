/*
 * Customer delete reply with no payload, giving the base only the bool outcome or the exception
 * and code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Customers
{
    [Serializable]
    public class DeleteCustomersResponse : ResponseModel
    {
        public DeleteCustomersResponse(bool res) : base(res) { }
        public DeleteCustomersResponse(Exception ex, int code) : base(ex, code) { }
    }
}
