/*
 * Reply with no payload for the archive delete: the base gets either the bool outcome or the
 * exception and code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.CashBarrier
{
    [Serializable]
    public class DeleteSendVariationsArchiveResponse : ResponseModel
    {
        public DeleteSendVariationsArchiveResponse(bool res) : base(res) { }
        public DeleteSendVariationsArchiveResponse(Exception ex, int code) : base(ex, code) { }
    }
}
