/*
 * Sends a PluImportModel to import PLU data; the response carries only a boolean or an exception
 * and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    public class ImportItemPluRequest : ServiceStack.IReturn<ImportItemPluResponse>
    {
        public ImportItemPluRequest(PluImportModel pluImportModel)
        {
            PluImportModel = pluImportModel;
        }

        public PluImportModel PluImportModel { get; set; }
    }

    [System.Serializable]
    public class ImportItemPluResponse : ResponseModel
    {
        /// <summary>
        /// The given boolean goes straight to ResponseModel, with no payload attached.
        /// </summary>
        public ImportItemPluResponse(bool res) : base(res)
        {
        }

        public ImportItemPluResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
