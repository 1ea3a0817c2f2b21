/*
 * Asks for an order code with no input parameters; the response carries the code string or an
 * exception and code.
 */
using Common.Helper.Extention;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Orders
{
    [System.Serializable]
    public class GetOrderCodeRequest : ServiceStack.IReturn<GetOrderCodeResponse>
    {
       
        public GetOrderCodeRequest() { }

    }

    [System.Serializable]
    public class GetOrderCodeResponse : ResponseModel
    {
        public string OrderCode { get; set; }

        /// <summary>
        /// The flag is the negation of the IsNullOrEmpties extension result on orderCode, and the
        /// string is stored either way.
        /// </summary>
        public GetOrderCodeResponse(string orderCode) : base(!orderCode.IsNullOrEmpties())
        {
            OrderCode = orderCode;
        }

        public GetOrderCodeResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }

}
