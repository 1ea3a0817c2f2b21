/*
 * Query for CapTableModel rows. GetCapsRequest carries a CapTableFilter, and ServiceStack's
 * IReturn ties it to GetCapsResponse, which holds the matching array or an exception and code.
 */
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Cap
{
    [System.Serializable]
    public class GetCapsResponse : ResponseModel
    {
        public Model.CapTableModel[] CapModels { get; set; }

        /// <summary>
        /// An empty array still counts as a result and gives true; only a null array gives false.
        /// </summary>
        public GetCapsResponse(Model.CapTableModel[] capModels) : base(capModels != null)
        {
            CapModels = capModels;
        }

        public GetCapsResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }

    [System.Serializable]
    public class GetCapsRequest : ServiceStack.IReturn<GetCapsResponse>
    {
        public GetCapsRequest(Model.Filter.CapTableFilter filter)
        {
            Filter = filter;
        }

        /// <summary>
        /// Filtre de la requête.
        /// </summary>
        public Model.Filter.CapTableFilter Filter { get; set; }
    }
}
