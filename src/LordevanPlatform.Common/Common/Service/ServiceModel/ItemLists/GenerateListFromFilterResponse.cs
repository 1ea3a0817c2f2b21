/*
 * Reply holding a nullable ListID. Its only constructor forwards an exception and code, so ListID
 * starts out null.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemLists
{
    [Serializable]
    public class GenerateListFromFilterResponse: ResponseModel
    {
        public long? ListID { get; set; }

        public GenerateListFromFilterResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
