/*
 * Request and response for saving one CapTableModel: the request carries the model to store, and
 * the response either returns a model or carries an exception and an int code forwarded to
 * ResponseModel.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Cap
{
    [System.Serializable]
    public class AddOrUpdateCapRequest : ServiceStack.IReturn<AddOrUpdateCapResponse>
    {
        public AddOrUpdateCapRequest(CapTableModel capModel)
        {
            CapModel = capModel;
        }

        public CapTableModel CapModel { get; set; }
    }

    [System.Serializable]
    public class AddOrUpdateCapResponse : ResponseModel
    {
        /// <summary>
        /// The flag passed to ResponseModel is true only when a model comes back, so a null model
        /// gives false and leaves CapModel null.
        /// </summary>
        public AddOrUpdateCapResponse(CapTableModel capModel) : base(capModel != null)
        {
            CapModel = capModel;
        }
        public CapTableModel CapModel { get; set; }

        public AddOrUpdateCapResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
