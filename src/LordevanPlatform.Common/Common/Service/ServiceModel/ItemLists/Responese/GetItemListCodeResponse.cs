/*
 * Reply carrying a string code. ResponseModel receives the negation of the IsNullOrEmpties
 * extension's result on that string, and the exception constructor leaves ItemListCode null.
 */
using Common.Helper.Extention;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemLists.Response
{
    [Serializable]
    public class GetItemListCodeResponse : ResponseModel
    {
        public string ItemListCode { get; set; }

        public GetItemListCodeResponse(string itemListCode) : base(!itemListCode.IsNullOrEmpties())
        {
            ItemListCode = itemListCode;
        }

        public GetItemListCodeResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
