/*
 * Request for one ItemReferenceModel, identified either by a supplier id plus reference text or by
 * the reference's own id.
 */
using System;
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    [System.Serializable]
    public class GetItemReferenceRequest : ServiceStack.IReturn<Response.GetItemReferenceResponse>
    {
        public GetItemReferenceRequest(long suppId, string reference)
        {
            SuppId = suppId;
            Reference = reference;
        }

        /// <summary>
        /// This overload leaves SuppId 0 and Reference null, and the other overload leaves
        /// ReferenceId 0.
        /// </summary>
        public GetItemReferenceRequest(long referenceId)
        {
            ReferenceId = referenceId;
        }

        public long ReferenceId { get; set; }

        public long SuppId { get; set; }

        public string Reference { get; set; }
    }
}
