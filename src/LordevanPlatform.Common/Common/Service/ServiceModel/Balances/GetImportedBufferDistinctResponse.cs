/*
 * Reply carrying ImportDocumentModel items. The array constructor passes its non-null test to
 * ResponseModel, while the exception constructor forwards the exception and code and leaves
 * ImportModels null.
 */
using Common.Model.Imports;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetImportedBufferDistinctResponse : ResponseModel
    {

        public ImportDocumentModel[] ImportModels { get; set; }

        public GetImportedBufferDistinctResponse(ImportDocumentModel[] importModels) : base(importModels != null)
        {
            ImportModels = importModels;
        }
        public GetImportedBufferDistinctResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
