/*
 * Request carrying an array of CapTableModel to delete; the response has no payload and only
 * forwards the given boolean, or an exception and code, to ResponseModel.
 */
using Common.Service.ServiceHelper;

namespace Common.Service.ServiceModel.Cap
{
    [System.Serializable]
    public class DeleteCapsRequest : ServiceStack.IReturn<DeleteCapsResponse>
    {
        public DeleteCapsRequest(Model.CapTableModel[] capModels)
        {
            CapModels = capModels;
        }

        public Model.CapTableModel[] CapModels { get; set; }
    }

    [System.Serializable]
    public class DeleteCapsResponse : ResponseModel
    {
        public DeleteCapsResponse(bool res) : base(res)
        {
        }

        public DeleteCapsResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
