/*
 * Request for the item catalog as a file; IReturn<byte[]> makes the reply raw bytes rather than a
 * ResponseModel.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Items
{
    [Serializable]
    public class GetItemCatalogFileRequest : ServiceStack.IReturn<byte[]>
    {
      

        public GetItemCatalogFileRequest() { }


    }
}
